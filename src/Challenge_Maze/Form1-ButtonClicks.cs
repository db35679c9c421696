/*
 * Handles the form's button and context-menu clicks: loading a save by matching a typed code,
 * judging an answer to the current room's challenge, saving, ending the game, changing the player
 * turn and opening menus. Load and save copy folder contents between the saves folder and the
 * game-state folder, and both record the outcome through WriteToPlayerLog together with a
 * per-player summary from GetStrIndividualInfo. Solving reads the current room file, compares the
 * input with answerLst or answer, and then either marks the room solved and opens passages, or
 * plays wrong-answer scenes and restores the chalkboard text. ErrLog appends error text to an
 * admin error log and, once past the title screen, to two per-maze error logs, trimming each from
 * its oldest line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using System.Globalization;
using Challenge_Maze.Properties;



namespace Challenge_Maze
{
    public partial class Form1 : Form
    {   
        // ============= //
        // FORM BUTTONS  //
        // ============= //




        private void btn_Load_Click(object sender, EventArgs e)
        {
            // Each TextBox on the form is visited: a non-empty one whose name contains "Load" is
            // checked against the saves, and any empty one shows the no-code error in the final
            // else branch.
            foreach (TextBox tBxLoad in Controls.OfType<TextBox>())
            {
                if (tBxLoad.Text != "")
                {
                    if (tBxLoad.Name.Contains("Load") && tBxLoad.Text != "")
                    {
                        bool isLoaded = false;
                        string saveFileName = "";

                        // Compares the typed text with the value Get1D reads at position 1 of each
                        // save file, which is where btn_Save_Click puts the save code as the
                        // file's only line; if several match, the last match decides the folder.
                        foreach (FileInfo file in GetFileInfo(ptdSaves))
                        {

                            if (tBxLoad.Text == Get1D(file.FullName, 1))
                            {
                                isLoaded = true;
                                // Element 0 of the split file name is used as the folder name
                                // under ptdSaves, so a code file and its folder must share a base
                                // name.
                                saveFileName = GetStrArry_NameAndExt(file.Name)[0];
                            }
                        }

                        if (isLoaded)
                        {
                            // Game state is emptied before the copy so no files from the previous
                            // game sit beside the loaded ones.
                            DelDirectoryContents(ptdGameState);

                            MakeDirectoryContents(ptdSaves + "\\" + saveFileName, ptdGameState);
                            // The maze type is read after the copy so it comes from the loaded
                            // save, and AssignCustomizationTxtPaths runs after it so it sees that
                            // value.
                            globalMazeType = Get1D(ptdPersistentInfo + "\\" + programOnlyMazeFiles + "\\_Maze Type.txt", 1);
                            AssignCustomizationTxtPaths();

                            // Positions 2, 5 and 8 of the multiplayer file restore whose turn it
                            // is, how many players there are and how many have finished.
                            currentPlayerNum = Get1DInt(pttMultiplayer, 2);
                            totalPlayersNum = Get1DInt(pttMultiplayer, 5);
                            numOfPlayersFinished = Get1DInt(pttMultiplayer, 8);

                            WriteToPlayerLog(
                            Time.StampFormattedForFilename() + dashSpace + Get1D(pttGameId, 1) + dashSpace + globalMazeType + " - Name: " + Get1D(GetStr_PttPlayer(), idpName) + " - Load Game" + Environment.NewLine +
                            GetStrIndividualInfo()
                            );

                            // Clearing isTitleScreen changes error handling from here on: ErrLog
                            // also writes the per-maze logs, and GetStr_ErrMsg shows maze-maker
                            // contact text instead of administrator contact text.
                            isTitleScreen = false;
                            ChalkboardAppearanceNormal();
                            ShowRoom(0, GetStr_PttRoom(), GetStr_PttPlayer());

                            // SoundPlayer.Play plays on its own thread, so loading continues
                            // without waiting for the sound.
                            SoundPlayer audioPlayer = new SoundPlayer(Resources.blank);
                            audioPlayer.Play();

                            DelStartScene();

                            // Movement is allowed only after the room is shown and the start scene
                            // is removed.
                            readyToMove = true;
                        }
                        else
                        {
                            // Input shorter than 6 characters gets the no-valid-code message
                            // without contact text, e.g. "abc"; 6 or more characters gets the
                            // load-failed message with contact text.
                            if (tBxLoad.Text.Length < 6)
                            {
                                List<object[]> errMessageLines = new List<object[]>
                                {
                                    new object[] { errLoadFailedTextNoValidPass, false },                                
                                };
                                ErrMessageBox(errMessageLines, false);

                                WriteToPlayerLog_HeaderAtTitleScreen();
                                // Only the length of the code is logged, e.g. "sesame7" is written
                                // as "*******".
                                WriteToPlayerLogAdmin(
                                                GetStr_ErrMsg(errMessageLines, false) +
                                                " (Password Entered Was: " + new string('*', tBxLoad.Text.Length) + ")"
                                            );
                                WriteToPlayerLogAdmin("");
                            }
                            else
                            {
                                List<object[]> errMessageLines = new List<object[]>
                                {
                                    new object[] { errLoadFailedText, false },
                                };
                                ErrMessageBox(errMessageLines, true);

                                WriteToPlayerLog_HeaderAtTitleScreen();
                                WriteToPlayerLogAdmin(
                                                GetStr_ErrMsg(errMessageLines, false) +
                                                " (Password Entered Was: " + new string('*', tBxLoad.Text.Length) + ")"
                                            );
                                WriteToPlayerLogAdmin("");
                            }

                            // The box is cleared so the next attempt starts empty.
                            tBxLoad.Text = "";
                        }
                    }
                }
                else
                {
                    // The text is empty here, so nothing follows the colon in the logged line.
                    List<object[]> errMessageLines = new List<object[]>
                    {
                        new object[] { errLoadFailedTextNoValidPass, false },
                    };
                    ErrMessageBox(errMessageLines, false);
                    WriteToPlayerLog_HeaderAtTitleScreen();
                    WriteToPlayerLogAdmin(
                                    GetStr_ErrMsg(errMessageLines, false) +
                                    " (No Password Entered: " + tBxLoad.Text + ")"
                                );
                    WriteToPlayerLogAdmin("");
                }
            }

        }

        /// <summary>
        /// Each log is read whole, trimmed from the front, extended and rewritten. The cap is
        /// numOfLinesForLogFilesAdmin or numOfLinesForLogFiles, or 100000 when that setting is
        /// zero. Trimming runs before the new entry is added, so with a cap of 3 and 5 stored
        /// lines, 2 are removed and the file is rewritten with 4 items.
        /// </summary>
        private static void ErrLog(string errText)
        {
            string date = Time.StampFormattedForFilename();

            // The path depends on globalMazeType, so this log can only be reached once a maze type
            // is set.
            string pttMzErrLog = ptdMazes + "\\" + globalMazeType + "\\Persistent Info\\" + programOnlyMazeFiles + "\\_Single Maze Error Log.txt";

            List<string> entireErrLogLinesAdmin = File.ReadAllLines(PathForSystem(pttErrLogAdmin)).ToList();

            if (numOfLinesForLogFilesAdmin != 0)
            {
                while (entireErrLogLinesAdmin.Count > numOfLinesForLogFilesAdmin)
                {
                    entireErrLogLinesAdmin.RemoveAt(0);
                }
            }
            else
            {
                while (entireErrLogLinesAdmin.Count > 100000)
                {
                    entireErrLogLinesAdmin.RemoveAt(0);
                }
            }
            // The entry holds embedded newlines, so on disk it spans several lines, and later
            // reads count each of them toward the cap.
            entireErrLogLinesAdmin.Add(date + Environment.NewLine + errText + Environment.NewLine);
            File.WriteAllLines(PathForSystem(pttErrLogAdmin), entireErrLogLinesAdmin.ToArray());

            // The two per-maze logs are written only after the title screen, since both paths
            // point into a loaded maze.
            if (!isTitleScreen)
            {
                List<string> entireErrLogLines = File.ReadAllLines(PathForSystem(pttMzErrLog)).ToList();

                if (numOfLinesForLogFiles != 0)
                {
                    while (entireErrLogLines.Count > numOfLinesForLogFiles)
                    {
                        entireErrLogLines.RemoveAt(0);
                    }
                }
                else
                {
                    while (entireErrLogLines.Count > 100000)
                    {
                        entireErrLogLines.RemoveAt(0);
                    }
                }
                entireErrLogLines.Add(date + Environment.NewLine + errText + Environment.NewLine);
                File.WriteAllLines(PathForSystem(pttMzErrLog), entireErrLogLines.ToArray());

                // A second copy lives inside the game-state folder, so a save that copies game
                // state carries the maze's error log with it.
                string spttMzErrLog = ptdGameState + "\\Persistent Info\\" + programOnlyMazeFiles + "\\_Single Maze Error Log.txt";

                List<string> entireErrLogLines_gs = File.ReadAllLines(PathForSystem(spttMzErrLog)).ToList();

                if (numOfLinesForLogFiles != 0)
                {
                    while (entireErrLogLines_gs.Count > numOfLinesForLogFiles)
                    {
                        entireErrLogLines_gs.RemoveAt(0);
                    }
                }
                else
                {
                    while (entireErrLogLines_gs.Count > 100000)
                    {
                        entireErrLogLines_gs.RemoveAt(0);
                    }
                }
                entireErrLogLines_gs.Add(date + Environment.NewLine + errText + Environment.NewLine);
                File.WriteAllLines(PathForSystem(spttMzErrLog), entireErrLogLines_gs.ToArray());
            }
        }






        private void btn_Solve_Click(object sender, EventArgs e)
        {
            string pttRoom = GetStr_PttRoom();
            string challenger = Get1D(pttRoom, idrChallenger);
            string pttChallenger = "";
            string playerGuess = "";
            // The chalkboard text is captured before any scene runs so a wrong answer can restore
            // it at the end.
            string cbdText = lblChalkboard.Text;
            bool correctAnswer = false;
            double inputDouble;

            // The room's challenger field may be empty; then every challenger scene, sound and
            // wait below is skipped.
            if (challenger != "")
            {
                pttChallenger = GetStr_PttChallenger(challenger);
            }

            // A word challenge is right when the input equals any entry of answerLst, ignoring
            // case; an empty answerLst means no input is right.
            if (Get1D(pttRoom, idrChallengeType).ToUpper() == word.ToUpper())
            {
                foreach (TextBox tBx in Controls.OfType<TextBox>())
                {
                    if (tBx.Name == "tBxInput")
                    {
                        playerGuess = tBx.Text;
                        foreach (string answer in answerLst)
                        {
                            if (tBx.Text.ToUpper() == answer.ToUpper())
                            {
                                correctAnswer = true;
                            }
                        }
                    }
                }
            }

            if (Get1D(pttRoom, idrChallengeType).ToUpper() == number.ToUpper())
            {
                foreach (TextBox tBx in Controls.OfType<TextBox>())
                {
                    if (tBx.Name == "tBxInput")
                    {
                        // Commas are stripped before parsing, e.g. "1,234.5" becomes "1234.5". The
                        // value is then rounded by GetStr_InputFormatted, so with 2 significant
                        // decimal digits "3.14159" is compared as 3.14. Unparseable input leaves
                        // playerGuess empty.
                        if (double.TryParse(GetStr_InputFormatted(tBx.Text.Replace(",", "")), NumberStyles.Float, CultureInfo.InvariantCulture, out inputDouble))
                        {
                            playerGuess = tBx.Text.Replace(",", "");

                            // The tolerance of 1e-24 requires the rounded input to match answer
                            // almost exactly, so answers must be stored at the precision given by
                            // idsSignificantDecimalDigits.
                            if (Math.Abs(inputDouble - answer) < 0.000000000000000000000001)
                            {
                                correctAnswer = true;
                            }
                        }
                    }
                }
            }

            if (correctAnswer)
            {
                // Clearing facingChallenge and hiding the continue and solve controls comes first,
                // so the player cannot submit again while the right-answer scenes play.
                facingChallenge = false;
                WriteToPlayerLogChallenge(right);
                ContinueOff();
                SolveOff();
                CutScene(Get1D(pttRoom, idrSceneChallengeRight));

                if (challenger != "")
                {
                    CutScene(Get1D(pttChallenger, idcSceneRight));
                    Chalkboard(Get1DTimeFactored(pttChallenger, idcTmeRightAnswerChalkboard), Get1D(pttChallenger, idcRightAnswerChalkboard));
                    PlaySoundChallenger(challenger, defeat, Get1DTimeFactored(pttChallenger, idcTmeRightAnswerSound));
                    ShowAnimChallenger(defeat);
                }

                if (Get1D(pttRoom, idrDecoToAdd) != "")
                {
                    AddDeco(pttRoom);
                }

                // Challenger's portion of answer cutscene can overlap with other
                // actions such as revealing magic, whereas wrong answer times
                // extend the overall challenge scene.
                if (challenger != "")
                {
                    Wait(Get1DTimeFactored(pttChallenger, idcTmeRightAnswerAnimation));
                }

                // The room is marked solved only after the animations, and before secrets are
                // revealed and points given.
                Write1D(idrChallengeStatus, solved, pttRoom);

                RevealAssocSecrets(GetStr_PttPlayer());
                CheckForRecoverableSecret(pttRoom, GetStr_PttPlayer());

                ChalkboardDelay();
                RightAnswerPoints();

                EmptyAllChests();
                OpenAllPassages();

                // Movement is allowed again only after chests are emptied and passages opened.
                readyToMove = true;

            }
            else
            {
                WriteToPlayerLogChallenge(wrong);
                CutScene(Get1D(pttRoom, idrSceneChallengeWrong));

                if (challenger != "")
                {
                    CutScene(Get1D(pttChallenger, idcSceneWrong));
                    Chalkboard(Get1DTimeFactored(pttChallenger, idcTmeWrongAnswerChalkboard), Get1D(pttChallenger, idcWrongAnswerChalkboard));
                    PlaySoundChallenger(challenger, wrong, Get1DTimeFactored(pttChallenger, idcTmeWrongAnswerSound));
                    ShowAnimChallenger(wrong);
                    Wait(Get1DTimeFactored(pttChallenger, idcTmeWrongAnswerAnimation));
                }

                // playerGuess was set only when the earlier parse succeeded, so an empty guess
                // fails here and the not-a-number scene plays.
                if (Get1D(pttRoom, idrChallengeType).ToUpper() == number.ToUpper())
                {
                    if (double.TryParse(playerGuess, NumberStyles.Float, CultureInfo.InvariantCulture, out inputDouble))
                    {
                        // The higher/lower hint appears only when the scoring file says yes; a
                        // guess equal to answer would have been right, so exactly one scene plays.
                        if (Get1D(pttScoring, idsHigherOrLowerHint).ToUpper() == yes.ToUpper())
                        {
                            if (inputDouble > answer)
                            {
                                CutScene(Get1D(pttScoring, idsSceneLessThanThat));
                            }
                            if (inputDouble < answer)
                            {
                                CutScene(Get1D(pttScoring, idsSceneMoreThanThat));
                            }
                        }
                    }
                    else
                    {
                        CutScene(Get1D(pttScoring, idsSceneNotANumber));
                    }
                }

                // The chalkboard is put back to the challenge text captured at the start, after
                // the scoring file's delay.
                Chalkboard(Get1DTimeFactored(pttScoring, idsTmeCbdChallenge), cbdText);
            }
        }

        //Called from btn_Solve_Click()
        private static string GetStr_InputFormatted(string input)
        {
            // Any conversion or rounding failure returns an empty string, which the caller's
            // TryParse rejects, so the input counts as not a number.
            try
            {
                return Calc.Round(Convert.ToDouble(input, CultureInfo.InvariantCulture), Get1DInt(pttScoring, idsSignificantDecimalDigits))
                .ToString(CultureInfo.InvariantCulture);
            }
            catch
            {
                return "";
            }
        }








        private void btn_GameEndNow_Click(object sender, EventArgs e)
        {
            // The menus close and the restart runs before the log line is built, so the line reads
            // player and game-state values as those calls leave them.
            EscapeMenus();
            RestartGame();

            WriteToPlayerLog(
                            Time.StampFormattedForFilename() + dashSpace + Get1D(pttGameId, 1) + dashSpace + globalMazeType + " - Name: " + Get1D(GetStr_PttPlayer(), idpName) +  " - End Game" + Environment.NewLine +
                            GetStrIndividualInfo()
                            );
        }

        //Called from btn_GameEndNow_Click()
        private static string GetStrIndividualInfo()
        {
            string str = "";

            // Every file in the game-state folder is read as a player file, giving one
            // tab-indented line per file; an empty finished field is shown as the no value.
            foreach (FileInfo playerFile in GetFileInfo(ptdGameState))
            {
                string done = Get1D(playerFile.FullName, idpFinished);
                if (done == "")
                {
                    done = no;
                }

                str = str +
                "\tLocation: " + Get1D(playerFile.FullName, idpLocationNum) +
                " || Points: " + Get1D(playerFile.FullName, idpScore) +
                " || Chlng. Factor: " + Get1D(playerFile.FullName, idpChallengeFactor) +
                " || Finished?: " + done +
                bar2 + Get1D(playerFile.FullName, idpName) +
                Environment.NewLine;
            }

            return str;
        }








        private void btn_Save1st_Click(object sender, EventArgs e)
        {
            // Chosen from the save prompt: the prompt closes and the save panel opens.
            GameSavePromptOff();
            GameSaveOn();
        }






        private void btn_GameEnd_Click(object sender, EventArgs e)
        {
            // Ending a game goes through the save prompt rather than ending at once.
            GameEndOff();
            GameSavePromptOn();
        }






        private void btn_Turn_Click(object sender, EventArgs e)
        {
            // Visibility stage 0 and then 1 surround the turn change, so the room is redrawn only
            // after the new player is set.
            StageVisibility(0);

            foreach (GroupBox group in Controls.OfType<GroupBox>())
            {
                // The foreach casts every child of a GroupBox to RadioButton, so each group box
                // must hold only radio buttons. Among the checked "Turn" buttons the last one
                // found sets the player, and its text must be a number.
                foreach (RadioButton rdoBtn in group.Controls)
                {
                    if (rdoBtn.Name.Contains("Turn") && rdoBtn.Checked)
                    {
                        currentPlayerNum = Convert.ToInt16(rdoBtn.Text);
                    }
                }
            }

            WriteToPlayerLog(
                            Time.StampFormattedForFilename() + dashSpace + Get1D(pttGameId, 1) + dashSpace + globalMazeType + " - Player Turn Change to: " + Get1D(GetStr_PttPlayer(), idpName) + " #" + currentPlayerNum.ToString(CultureInfo.InvariantCulture) + Environment.NewLine +
                            GetStrIndividualInfo()
                            );

            // The new player number is written to the multiplayer file before the room is shown
            // for that player.
            WriteMultiplayerInfo();
            EscapeMenus();
            ClearPBxExtras();
            StageVisibility(1);

            ShowRoom(1, GetStr_PttRoom(), GetStr_PttPlayer());
        }







        private void btn_Save_Click(object sender, EventArgs e)
        {
            //One save at a time
            saveInProgress = true;

            bool saveFailed = false;

            // With an existing save, the save folder is emptied and refilled from game state,
            // keeping the save code unchanged.
            if (GetBool_SaveExists())
            {
                List<object[]> errMsgLst;
                try
                {

                    WriteToPlayerLog(
                            Time.StampFormattedForFilename() + dashSpace + Get1D(pttGameId, 1) + dashSpace + globalMazeType + " - Name: " + Get1D(GetStr_PttPlayer(), idpName) + " - Save Game Reccurence" + Environment.NewLine +
                            GetStrIndividualInfo()
                            );
                    DelDirectoryContents(ptdSaves + "\\" + GetStr_SaveFileName());
                    MakeDirectoryContents(ptdGameState, ptdSaves + "\\" + GetStr_SaveFileName());
                }
                catch
                {
                    saveFailed = true;
                    errMsgLst = new List<object[]>
                    {
                        new object[] { errContactWebsite, true },
                        new object[] { errSaveFailedTextCopyProblemName, false },
                        new object[] { errSaveFailedTextCopyProblem, false }
                    };

                    ErrMessageBox(errMsgLst, true);
                    WriteToPlayerLog(
                            Time.StampFormattedForFilename() + dashSpace + Get1D(pttGameId, 1) + dashSpace + globalMazeType + " - Name: " + Get1D(GetStr_PttPlayer(), idpName) + " - Save Failed Copy Files" + Environment.NewLine +
                            GetStrIndividualInfo()
                    );
                }
            }
            else
            {
                foreach (TextBox tBxGameSave in Controls.OfType<TextBox>())
                {
                    // Only a TextBox whose name contains "Save" is used as the new save code.
                    if (tBxGameSave.Name.Contains("Save"))
                    {
                        try
                        {
                            bool uniqueName = true;
                            foreach (FileInfo file in GetFileInfo(ptdSaves))
                            {
                                // A code already used by any save file is rejected, since
                                // btn_Load_Click finds a save by its code.
                                if (tBxGameSave.Text == Get1D(file.FullName, 1))
                                {
                                    uniqueName = false;
                                }
                            }

                            if (uniqueName)
                            {
                                // The code needs at least 7 characters; "abcdef" is rejected,
                                // "abcdefg" is accepted.
                                if (tBxGameSave.Text.Length > 6)
                                {

                                    WriteToPlayerLog(
                                        Time.StampFormattedForFilename() + dashSpace + Get1D(pttGameId, 1) + dashSpace + globalMazeType + " - Name: " + Get1D(GetStr_PttPlayer(), idpName) + " - Save Game Original (Password Entered Was: " + new string('*', tBxGameSave.Text.Length) + ")" + Environment.NewLine +
                                        GetStrIndividualInfo()
                                    );
                                    // The folder and a sibling .txt file holding the code are both
                                    // named by the game id, which is the pairing btn_Load_Click
                                    // relies on.
                                    MakeDirectoryContents(ptdGameState, ptdSaves + "\\" + Get1D(pttGameId, 1));
                                    string[] saveCodeTxt = { tBxGameSave.Text };
                                    WriteFileAllLines(ptdSaves + "\\" + Get1D(pttGameId, 1) + txtExt, saveCodeTxt);
                                }
                                else
                                {
                                    saveFailed = true;
                                    List<object[]> errMsgLst = new List<object[]>
                                    {
                                        new object[] { errSaveFailedTextLongerPass, false }
                                    };

                                    ErrMessageBox(errMsgLst, false);
                                    WriteToPlayerLog(
                                        Time.StampFormattedForFilename() + dashSpace + Get1D(pttGameId, 1) + dashSpace + globalMazeType + " - Name: " + Get1D(GetStr_PttPlayer(), idpName) + " - Save Failed Short Pass (Password Entered Was: " + new string('*', tBxGameSave.Text.Length) + ")" + Environment.NewLine +
                                        GetStrIndividualInfo()
                                    );
                                    tBxGameSave.Text = "";
                                }
                            }
                            else
                            {
                                saveFailed = true;
                                List<object[]> errMsgLst = new List<object[]>
                                {
                                    new object[] { errSaveFailedTextDifferentPass, false }
                                };

                                ErrMessageBox(errMsgLst, true);
                                WriteToPlayerLog(
                                        Time.StampFormattedForFilename() + dashSpace + Get1D(pttGameId, 1) + dashSpace + globalMazeType + " - Name: " + Get1D(GetStr_PttPlayer(), idpName) + " - Save Failed Different Pass (Password Entered Was: " + new string('*', tBxGameSave.Text.Length) + ")" + Environment.NewLine +
                                        GetStrIndividualInfo()
                                );
                                tBxGameSave.Text = "";
                            }
                        }
                        catch
                        {
                            saveFailed = true;
                            List<object[]> errMsgLst = new List<object[]>
                            {
                                new object[] { errContactWebsite, true},
                                new object[] { errSaveFailedTextUnknown, false }
                            };

                            ErrMessageBox(errMsgLst, true);
                            WriteToPlayerLog(
                                        Time.StampFormattedForFilename() + dashSpace + Get1D(pttGameId, 1) + dashSpace + globalMazeType + " - Name: " + Get1D(GetStr_PttPlayer(), idpName) + " - Save Failed Unknown (Password Entered Was: " + new string('*', tBxGameSave.Text.Length) + ")" + Environment.NewLine +
                                        GetStrIndividualInfo()
                            );
                            tBxGameSave.Text = "";
                        }
                    }
                }
            }

            // Menus close only after a successful save, so after a failure the player stays on the
            // save panel and can try again.
            if (!saveFailed)
            {
                EscapeMenus();
            }

            // Save done, so off, again.
            saveInProgress = false;
        }








        private void btn_NewGame_Click(object sender, EventArgs e)
        {
            GameStartOn();
            TitleButtonsOff();
        }








        private void btn_LoadGame_Click(object sender, EventArgs e)
        {
            GameLoadOn();
            TitleButtonsOff();
        }







        private void cM_FullscreenToggle_Click(object sender, EventArgs e)
        {
            MakeWindowState();
        }







        private void cM_HelpSite_Click(object sender, EventArgs e)
        {
            LaunchHelpSite();
        }









        private void cM_HelpMenu_Click(object sender, EventArgs e)
        {
            InstructionsOn();

            // Movement is blocked while the instructions are shown.
            readyToMove = false;
            keyInstructionsIsVisible = true;
        }

    }
}
