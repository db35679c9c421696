/*
 * Runs the game's scripted cut scenes and the switches around them: room, ending and entry scenes,
 * the menus' on/off state, game restart, save lookups and the title-screen Start, Continue and
 * About buttons. A cut scene is a string of '|'-separated parts, each a keyword and '~'-separated
 * arguments; CutScene steps through the parts in order and sends each to a handler that draws,
 * animates or clears one of the PictureBox layers, plays a sound, writes the chalkboard or waits.
 * Ending uses the pttFinishStart settings to choose which ending scenes run and in what order,
 * then either restarts the game after the last player or shows player select. Each menu pair sets
 * its visibility flag and builds or deletes its controls by name tag, and EscapeMenus and
 * ResetSwitches rely on those flags to decide whether movement and the title buttons come back.
 */
using Challenge_Maze.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;

#pragma warning disable 1591

namespace Challenge_Maze
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Error text placed first in the message list that btn_Start_Click shows when the chosen
        /// maze is not valid; it tells the player to right-click the game window to open the help
        /// site.
        /// </summary>
        private const string errContactWebsite = "AFTER READING THIS \"ERROR WINDOW\" YOU CAN VISIT THE HELP WEBSITE " +
            "BY 'RIGHT-CLICKING' ANYWHERE ON THE \"GAME WINDOW\".\n" +
            "(Restart the game if it exits and then you can Right-Cick.  " +
            "The site will launch in your browswer.  You can directly visit the site at: www.game-help.example)";

        // PictureBoxes
        private PictureBox pBxRoom = new PictureBox();
        /// <summary>
        /// Together with pBxRoom, these are the layers the cut scene keywords name by prefix: ROOM,
        /// ROOM-TOP, CHALLENGER, CHALLENGER-TOP, SCENE-TOP and GAME-TOP. pBxTop holds the
        /// instructions image, and the three key images are cleared only by ClearPBxExtras.
        /// </summary>
        private PictureBox pBxChallenger = new PictureBox();
        private PictureBox pBxGameTop = new PictureBox();
        private PictureBox pBxSceneTop = new PictureBox();
        private PictureBox pBxChallengerTop = new PictureBox();
        private PictureBox pBxTop = new PictureBox();
        private PictureBox pBxRoomTop = new PictureBox();
        private PictureBox pBxKeyF6Image = new PictureBox();
        private PictureBox pBxKeyF7Image = new PictureBox();
        private PictureBox pBxKeyF5Image = new PictureBox();

        // END SINGLEPLAYER / MULTIPLAYER Variables --------

        // Secret Variables
        private static string GetStr_Secret_Challenges(string secretName)
        {
            // Each secret getter finds the index of the secret's name in the secrets file and
            // reads the value at a fixed offset from it. If a name sits at index 10, challenges
            // are read from 13, final passages from 22, the number from 19, the cut scene from 25,
            // the end scene from 28, the invisible scene from 31, the associated challenge from 34
            // and the passage the cut scene affects from 37.
            return Get1D(GetStr_PttSecrets(), (GetInt_Secret_NameIdx(secretName)) + 3);
        }

        private static string GetStr_Secret_CutScene(string secretName)
        {
            return Get1D(GetStr_PttSecrets(), (GetInt_Secret_NameIdx(secretName)) + 15);
        }

        private static string GetStr_Secret_CutSceneAffectingPassage(string secretName)
        {
            return Get1D(GetStr_PttSecrets(), (GetInt_Secret_NameIdx(secretName)) + 27);
        }

        private static string GetStr_Secret_FinalPassages(string secretName)
        {
            return Get1D(GetStr_PttSecrets(), (GetInt_Secret_NameIdx(secretName)) + 12);
        }

        private static string GetStr_Secret_Num(string secretName)
        {
            // Returned as a string, so callers compare it with the recovered count after
            // converting that count with the invariant culture.
            return Get1D(GetStr_PttSecrets(), (GetInt_Secret_NameIdx(secretName)) + 9);
        }

        private static string GetStr_Secret_InvisibleScene(string secretName)
        {
            return Get1D(GetStr_PttSecrets(), (GetInt_Secret_NameIdx(secretName)) + 21);
        }

        private static string GetStr_Secret_ChallengeAssociated(string secretName)
        {
            return Get1D(GetStr_PttSecrets(), (GetInt_Secret_NameIdx(secretName)) + 24);
        }

        private static string GetStr_Secret_EndScene(string secretName)
        {
            return Get1D(GetStr_PttSecrets(), (GetInt_Secret_NameIdx(secretName)) + 18);
        }

        private static List<string> GetLst_Secret_Names()
        {
            List<string> secretTypeNames = new List<string>();
            string pttSecrets = GetStr_PttSecrets();
            string[] arrfSecrets = ReadFileAllLines(pttSecrets);
            for (int i = 1; i <= arrfSecrets.Length - linesOfSecretsFileEndPart; i += secretTypeIncrement)
            {
                secretTypeNames.Add(arrfSecrets[i]);
            }
            return secretTypeNames;
        }
        // END Secret Variables


        // CutScene Functions
        private void CutSceneRoom(string pttRoom)
        {
            // Plays the room's cut scene only when its status is once or perpetual, ignoring case;
            // any other status plays nothing.
            if ((Get1D(pttRoom, idrCutSceneStatus).ToUpper() == once.ToUpper()) || ((Get1D(pttRoom, idrCutSceneStatus).ToUpper() == perpetual.ToUpper())))
            {
                CutScene(Get1D(pttRoom, idrCutScene));
            }
            // The status is read again after the scene has run, and a once status is overwritten
            // with none so the scene does not play on the next visit; a perpetual status is left
            // as it is and replays every time.
            if (Get1D(pttRoom, idrCutSceneStatus).ToUpper() == once.ToUpper())
            {
                Write1D(idrCutSceneStatus, none, pttRoom);
            }
        }

        private void CutScene(string scene)
        {
            // cutsceneRunning stays true while every part runs, so other code can tell that a
            // scene is in progress.
            cutsceneRunning = true;

            // Read parts separated by delimiter.
            string[] scenes = scene.Split('|');
            // Parts run strictly in the order they are written. For
            // "SOUND~a.wav|ROOM-IMAGE~b.png|ROOM-CLEAR" the sound starts, then b.png is drawn on
            // pBxRoom, then pBxRoom is cleared.
            foreach (string s in scenes)
            {
                // See if cut scene is recognized.
                string sceneType = s.Split('~')[0].ToUpper();
                if (sceneType == "SOUND") { CutSceneSound(s, sceneType); }
                if (sceneType == "CHALKBOARD") { Chalkboard(s.Split('~')[1]); }
                if (sceneType == "CHALKBOARD-ERASE") { ChalkboardDelay(); }
                if (sceneType == "GAME-TOP-ANIM" || sceneType == "SCENE-TOP-ANIM" || sceneType == "CHALLENGER-ANIM" || sceneType == "CHALLENGER-TOP-ANIM" || sceneType == "ROOM-ANIM" || sceneType == "ROOM-TOP-ANIM") { CutSceneAnim(s, sceneType); }
                if (sceneType == "GAME-TOP-ANIM-DIRECTION" || sceneType == "SCENE-TOP-ANIM-DIRECTION" || sceneType == "CHALLENGER-ANIM-DIRECTION" || sceneType == "CHALLENGER-TOP-ANIM-DIRECTION" || sceneType == "ROOM-ANIM-DIRECTION" || sceneType == "ROOM-TOP-ANIM-DIRECTION") { CutSceneAnimDirection(s, sceneType); }
                if (sceneType == "GAME-TOP-IMAGE" || sceneType == "SCENE-TOP-IMAGE" || sceneType == "CHALLENGER-IMAGE" || sceneType == "CHALLENGER-TOP-IMAGE" || sceneType == "ROOM-IMAGE" || sceneType == "ROOM-TOP-IMAGE") { CutSceneImage(s, sceneType); }
                if (sceneType == "GAME-TOP-CLEAR") { ShowImageClear(pBxGameTop); }
                if (sceneType == "SCENE-TOP-CLEAR") { ShowImageClear(pBxSceneTop); }
                if (sceneType == "CHALLENGER-CLEAR") { ShowImageClear(pBxChallenger); }
                if (sceneType == "CHALLENGER-TOP-CLEAR") { ShowImageClear(pBxChallengerTop); }
                if (sceneType == "ROOM-TOP-CLEAR") { ShowImageClear(pBxRoomTop); }
                if (sceneType == "ROOM-CLEAR") { ShowImageClear(pBxRoom); }
                if (sceneType == "WAIT") { Wait(GetTime_FromCutscenePart(s, 1)); }
            }

            cutsceneRunning = false;
        }

        private void PrepCutScene(string ptt)
        {
            // Draws only the first part of the scene, and only for image or clear keywords, so a
            // layer can be set up before the scene itself runs. The status is neither checked for
            // none nor changed here.
            if ((Get1D(ptt, idrCutSceneStatus).ToUpper() == perpetual.ToUpper()) || (Get1D(ptt, idrCutSceneStatus).ToUpper() == once.ToUpper()))
            {
                string firstPart = Get1D(ptt, idrCutScene).Split('|')[0];
                // Unlike CutScene, the keyword is not upper-cased, so only parts written in upper
                // case take effect here.
                string partType = firstPart.Split('~')[0];
                if (partType == "GAME-TOP-IMAGE" || partType == "SCENE-TOP-IMAGE" || partType == "CHALLENGER-IMAGE" || partType == "CHALLENGER-TOP-IMAGE" || partType == "ROOM-IMAGE" || partType == "ROOM-TOP-IMAGE") { CutSceneImage(firstPart, partType); }
                if (partType == "ROOM-CLEAR") { ShowImageClear(pBxRoom); }
                if (partType == "ROOM-TOP-CLEAR") { ShowImageClear(pBxRoomTop); }
                if (partType == "GAME-TOP-CLEAR") { ShowImageClear(pBxGameTop); }
                if (partType == "SCENE-TOP-CLEAR") { ShowImageClear(pBxSceneTop); }
                if (partType == "CHALLENGER-CLEAR") { ShowImageClear(pBxChallenger); }
                if (partType == "CHALLENGER-TOP-CLEAR") { ShowImageClear(pBxChallengerTop); }
            }
        }

        private void CutSceneSound(string cutScenePart, string partType)
        {
            // The file argument is taken as relative to ptdData, so "SOUND~door.wav" plays
            // ptdData\door.wav.
            string cutSceneSoundPath = ptdData + "\\" + cutScenePart.Split('~')[1];
            if (partType == "SOUND")
                PlaySound(0, cutSceneSoundPath);
        }

        private void CutSceneAnim(string cutScenePart, string partType)
        {
            // The animation file is resolved under ptdData, and the keyword picks the target
            // layer.
            string cutSceneImageAnimPath = ptdData + "\\" + cutScenePart.Split('~')[1];
            if (partType == "GAME-TOP-ANIM") { ShowAnimCutScene(pBxGameTop, cutSceneImageAnimPath); }
            if (partType == "SCENE-TOP-ANIM") { ShowAnimCutScene(pBxSceneTop, cutSceneImageAnimPath); }
            if (partType == "CHALLENGER-ANIM") { ShowAnimCutScene(pBxChallenger, cutSceneImageAnimPath); }
            if (partType == "CHALLENGER-TOP-ANIM") { ShowAnimCutScene(pBxChallengerTop, cutSceneImageAnimPath); }
            if (partType == "ROOM-ANIM") { ShowAnimCutScene(pBxRoom, cutSceneImageAnimPath); }
            if (partType == "ROOM-TOP-ANIM") { ShowAnimCutScene(pBxRoomTop, cutSceneImageAnimPath); }
        }

        private void CutSceneAnimDirection(string cutScenePart, string partType)
        {
            string cutSceneImageAnimDirectionPath = ptdData + "\\" + cutScenePart.Split('~')[1];
            // The third '~' field is the direction, upper-cased before it is passed on, so
            // "ROOM-ANIM-DIRECTION~walk.gif~left" sends "LEFT".
            string movementDirectionPath = cutScenePart.Split('~')[2].ToUpper();
            if (partType == "GAME-TOP-ANIM-DIRECTION") { ShowAnimCutSceneDirectional(pBxGameTop, cutSceneImageAnimDirectionPath, movementDirectionPath); }
            if (partType == "SCENE-TOP-ANIM-DIRECTION") { ShowAnimCutSceneDirectional(pBxSceneTop, cutSceneImageAnimDirectionPath, movementDirectionPath); }
            if (partType == "CHALLENGER-ANIM-DIRECTION") { ShowAnimCutSceneDirectional(pBxChallenger, cutSceneImageAnimDirectionPath, movementDirectionPath); }
            if (partType == "CHALLENGER-TOP-ANIM-DIRECTION") { ShowAnimCutSceneDirectional(pBxChallengerTop, cutSceneImageAnimDirectionPath, movementDirectionPath); }
            if (partType == "ROOM-ANIM-DIRECTION") { ShowAnimCutSceneDirectional(pBxRoom, cutSceneImageAnimDirectionPath, movementDirectionPath); }
            if (partType == "ROOM-TOP-ANIM-DIRECTION") { ShowAnimCutSceneDirectional(pBxRoomTop, cutSceneImageAnimDirectionPath, movementDirectionPath); }
        }

        private void CutSceneImage(string cutScenePart, string partType)
        {
            // The image file is resolved under ptdData, and the keyword picks the layer that shows
            // it.
            string cutSceneImagePath = ptdData + "\\" + cutScenePart.Split('~')[1];
            if (partType == "GAME-TOP-IMAGE") { ShowImgCutScene(pBxGameTop, cutSceneImagePath); }
            if (partType == "SCENE-TOP-IMAGE") { ShowImgCutScene(pBxSceneTop, cutSceneImagePath); }
            if (partType == "CHALLENGER-IMAGE") { ShowImgCutScene(pBxChallenger, cutSceneImagePath); }
            if (partType == "CHALLENGER-TOP-IMAGE") { ShowImgCutScene(pBxChallengerTop, cutSceneImagePath); }
            if (partType == "ROOM-IMAGE") { ShowImgCutScene(pBxRoom, cutSceneImagePath); }
            if (partType == "ROOM-TOP-IMAGE") { ShowImgCutScene(pBxRoomTop, cutSceneImagePath); }
        }

        private void Ending(string exitRoom)
        {
            // Mark the player as escaped and display the exit room.
            Write1D(idpFinished, yes, GetStr_PttPlayer()); // player .ptt Escaped
            ShowRoom(1, GetStr_PttRoom(), GetStr_PttPlayer());

            // Run strings as commands based on exit and FinishStart position info.
            string[] theFinishStartWay = Get1D(pttFinishStart, idfSceneEndPosition).Split('|');
            foreach (string finishStartInfo in theFinishStartWay)
            {
                if (finishStartInfo.ToUpper() == "END") { CutScene(Get1D(pttFinishStart, idfSceneEnd)); }
                if (finishStartInfo.ToUpper() == "EXIT") { SceneEndingExit(exitRoom); }
                if (finishStartInfo.ToUpper() == "POINTS") { SceneEndingPoints(); }
                if (finishStartInfo.ToUpper() == "SECRETS") { SceneEndingSecretType(); }
                if (finishStartInfo.ToUpper() == "SECRETSAMOUNT") { SceneEndingSecretAmountOfTypes(); }
            }

            // CutScene then Multiplayer Code
            {
                // Count players
                numOfPlayersFinished++;
                WriteMultiplayerInfo();

                // Add scene for last player
                if (numOfPlayersFinished == totalPlayersNum)
                {
                    // Order matters here: the final scene plays first, menus are closed next, and
                    // RestartGame then returns to the title screen.
                    SceneEndingAllPlayers();
                    EscapeMenus();
                    RestartGame();
                }

                // Or not... give them the Player Select Screen
                else
                {
                    PlayerSelectOn();
                }
            }
        }

        private void SceneEndingExit(string exitRoom)
        {
            // Read values.
            string exitHigh = Get1D(pttFinishStart, idfExitHigh);
            string sceneExitHigh = Get1D(pttFinishStart, idfSceneExitHigh);
            string exitMed = Get1D(pttFinishStart, idfExitMed);
            string sceneExitMed = Get1D(pttFinishStart, idfSceneExitMed);
            string exitLow = Get1D(pttFinishStart, idfExitLow);
            string sceneExitLow = Get1D(pttFinishStart, idfSceneExitLow);

            // Run command.
            if (exitRoom == exitHigh) { CutScene(sceneExitHigh); }
            if (exitRoom == exitMed) { CutScene(sceneExitMed); }
            if (exitRoom == exitLow) { CutScene(sceneExitLow); }
        }

        private void SceneEndingSecretAmountOfTypes()
        {
            // Read values.
            string sceneSecretTypesHigh = Get1D(pttFinishStart, idfSceneSecretTypesHigh);
            string sceneSecretTypesMed = Get1D(pttFinishStart, idfSceneSecretTypesMed);
            string sceneSecretTypesLow = Get1D(pttFinishStart, idfSceneSecretTypesLow);
            int secretTypesHigh = Get1DInt32(pttFinishStart, idfSecretTypesHigh);
            int secretTypesMed = Get1DInt32(pttFinishStart, idfSecretTypesMed);
            int secretTypesLow = Get1DInt32(pttFinishStart, idfSecretTypesLow);

            // Count secret types.
            string tempString = "";
            string[] arrfSecrets = ReadFileAllLines(GetStr_PttSecrets());
            // Secret names are gathered from the same file positions used by the other secret
            // readers and joined with '|'; the Substring removes the leading separator.
            for (int secretTypesTotal = 1; secretTypesTotal < arrfSecrets.Length - linesOfSecretsFileEndPart; secretTypesTotal += secretTypeIncrement)
            {
                tempString += "|" + arrfSecrets[secretTypesTotal];
            }
            tempString = tempString.Substring(1);
            int secretTypesPossessed = 0;

            string[] tempListSecrets = tempString.Split('|');
            foreach (string y in tempListSecrets)
            {
                // A type counts only when the recovered count, written as an invariant-culture
                // integer, equals the stored number text exactly.
                if (GetInt_SecretsRecovered(y).ToString(CultureInfo.InvariantCulture) == GetStr_Secret_Num(y)) { secretTypesPossessed += 1; }
            }

            // Run command.
            if (secretTypesPossessed >= secretTypesLow && secretTypesPossessed < secretTypesMed) { CutScene(sceneSecretTypesLow); }
            if (secretTypesPossessed >= secretTypesMed && secretTypesPossessed < secretTypesHigh) { CutScene(sceneSecretTypesMed); }
            if (secretTypesPossessed >= secretTypesHigh) { CutScene(sceneSecretTypesHigh); }
        }

        private void SceneEndingPoints()
        {
            // Read values.
            string sceneHigh = Get1D(pttFinishStart, idfPointsHighCutscene);
            string sceneMed = Get1D(pttFinishStart, idfPointsMedCutscene);
            string sceneLow = Get1D(pttFinishStart, idfPointsLowCutscene);
            int pointsHigh = Get1DInt32(pttFinishStart, idfPointsHigh);
            int pointsMed = Get1DInt32(pttFinishStart, idfPointsMed);
            int pointsLow = Get1DInt32(pttFinishStart, idfPointsLow);
            int points = Get1DInt32(GetStr_PttPlayer(), idpScore);

            // Run command.
            if (points >= pointsLow && points < pointsMed) { CutScene(sceneLow); }
            if (points >= pointsMed && points < pointsHigh) { CutScene(sceneMed); }
            if (points >= pointsHigh) { CutScene(sceneHigh); }
        }

        private void SceneEndingAllPlayers()
        {
            // Read values.
            string endCutscene = Get1D(pttFinishStart, idfSceneEndAllPlayers);

            // Run command.
            CutScene(endCutscene);
        }

        private void SceneEndingSecretType()
        {
            // For each secret.
            int secretIndex = 1;
            string[] arrfSecrets = ReadFileAllLines(GetStr_PttSecrets());
            // Walks the secret names in file order and plays the end scene of each type whose
            // recovered count equals its stored number, so several complete types play several
            // scenes one after another.
            for (; secretIndex < arrfSecrets.Length - linesOfSecretsFileEndPart; secretIndex += secretTypeIncrement)
            {
                string secretName = arrfSecrets[secretIndex];

                // If all secrets of said type are recovered.
                int y = GetInt_SecretsRecovered(secretName);
                if (y.ToString(CultureInfo.InvariantCulture) == GetStr_Secret_Num(secretName))
                {
                    // Find relevant cutscene and run it.
                    CutScene(GetStr_Secret_EndScene(secretName));
                }
            }
        }
        // END CutScene Functions




        // On / Off Functions
        private void InstructionsOff()
        {
            // Each On method sets its flag and then builds its controls; each Off method deletes
            // its controls by name tag and then clears the flag. EscapeMenus calls every Off
            // method, so each must work when its menu is not shown.
            ShowImageClear(pBxTop);
            keyInstructionsIsVisible = false;
        }

        private void InstructionsOn()
        {
            ShowImage(pBxTop, Resources.instruct);
            keyInstructionsIsVisible = true;
        }

        private void PlayerSelectOn()
        {
            playerSelectIsVisible = true;
            MakePlayerSelect();
        }

        private void PlayerSelectOff()
        {
            // Player select controls are removed by the "Turn" tag for group boxes, buttons and
            // labels alike.
            DelGroupBox("Turn");
            DelButton("Turn");
            DelLabel("Turn");
            playerSelectIsVisible = false;
        }

        private void GameEndOn()
        {
            gameEndIsVisible = true;
            MakeGameEnd();
        }

        private void GameEndOff()
        {
            DelButton("GameEnd");
            DelLabel("GameEnd");
            gameEndIsVisible = false;
        }

        private void GameLoadOn()
        {
            gameLoadIsVisible = true;
            MakeGameLoad();
        }

        private void GameLoadOff()
        {
            DelTextBox("Load");
            DelButton("Load");
            DelLabel("Load");
            gameLoadIsVisible = false;
        }
        public void GameStartOn()
        {
            gameStartIsVisible = true;
            MakeGameStart();
        }

        private void GameStartOff()
        {
            // All seven start-menu controls are removed, including the challenge and maze type
            // combo boxes that btn_Start_Click reads before this menu is closed.
            DelLabel("Name");
            DelTextBox("Name");
            DelComboBox("Challenge");
            DelLabel("Challenge");
            DelButton("Start");
            DelLabel("MazeType");
            DelComboBox("MazeType");
            gameStartIsVisible = false;
        }
        public void GameSaveOn()
        {
            gameSaveIsVisible = true;
            MakeGameSave();
        }

        private void GameSaveOff()
        {
            DelLabel("Save");
            DelTextBox("Save");
            DelButton("Save");
            gameSaveIsVisible = false;
        }

        private void GameSavePromptOff()
        {
            // The save prompt has two label and button pairs, one for saving first and one for
            // ending now, and all four are removed here.
            DelLabel("Save1st");
            DelButton("Save1st");
            DelLabel("GameEndNow");
            DelButton("GameEndNow");
            gameSavePromptIsVisible = false;
        }

        private void GameSavePromptOn()
        {
            gameSavePromptIsVisible = true;
            MakeGameSavePrompt();
        }

        public void AboutOn()
        {
            aboutIsVisible = true;
            MakeAbout();
        }

        private void AboutOff()
        {
            DelLabel("About");
            DelButton("About");
            aboutIsVisible = false;
        }

        /// <summary>
        /// The message box blocks until the player closes it, so the browser is launched only after
        /// that.
        /// </summary>
        private void LaunchHelpSite(string url = "http://www.game-help.example")
        {
            MessageBox.Show(string.Format("LAUNCHING WEBSITE:\n\n{0}\n\nThis game will now try to launch the\nwebsite in your default web browser.", url));
            // The keys go back to the form when the box that had them is closed.
            if (!ContainsFocus) { Focus(); }
            // Mono's shell execute of a URL runs no browser off Windows, so xdg-open is called there.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", url);
            else
                System.Diagnostics.Process.Start(url);
        }

        private void SolveOn()
        {
            solveIsVisible = true;
            MakeSolveLayout();
        }

        private void SolveOff()
        {
            DelButton("Solve");
            DelTextBox("Input");
            DelButton("Solve");
            DelTextBox("Input");
            solveIsVisible = false;
        }

        private void ContinueOn()
        {
            // The Continue button is built here, and btn_Continue_Click removes it again with
            // ContinueOff.
            continueIsVisible = true;
            MakeBtnContinue();
        }

        private void ContinueOff()
        {
            DelButton("Continue");
            continueIsVisible = false;
        }

        private void TitleButtonsOn()
        {
            // Sets the flag that EscapeMenus checks, so it does not rebuild the title buttons
            // while they are already shown.
            titleButtonsIsVisible = true;
            MakeBtnsTitle();
        }

        private void TitleButtonsOff()
        {
            DelButton("TitleNewGame");
            DelButton("TitleContinueGame");
            titleButtonsIsVisible = false;
        }
        // END On / Off Functions




        // Reset Functions
        private void RestartGame()
        {
            // Reset Variables
            currentPlayerNum = 1;
            numOfPlayersFinished = 0;
            totalPlayersNum = 0;
            globalAnswer.Clear();

            // Reset Board
            ChalkboardClear();
            SolveOff();
            ContinueOff();

            // Reset Swtiches
            ResetSwitches();

            // Remove/add/clear scenes/pictures/things/et al...
            ShowStartupScene();
            TitleButtonsOn();
            ClearPBxExtras();
        }

        private void ClearPBxExtras()
        {
            // Clears only the overlay layers and the three key images; pBxRoom and pBxChallenger
            // are left to the startup scene shown before.
            ShowImageClear(pBxRoomTop);
            ShowImageClear(pBxChallengerTop);
            ShowImageClear(pBxSceneTop);
            ShowImageClear(pBxGameTop);
            ShowImageClear(pBxKeyF5Image);
            ShowImageClear(pBxKeyF6Image);
            ShowImageClear(pBxKeyF7Image);
        }

        private void ResetSwitches()
        {
            // Control
            gameEndIsVisible = false;

            // Moving.
            facingChallenge = false;
            readyToMove = false;
            // firstRoomRendering is set back to true so the next game's first room is drawn as a
            // first room again.
            firstRoomRendering = true;

            // Menus
            gameLoadIsVisible = false;
            gameStartIsVisible = false;
            gameSaveIsVisible = false;
            playerSelectIsVisible = false;
            titleButtonsIsVisible = false;

            // Title Flag
            isTitleScreen = true;
        }
        // END Reset Functions




        // Get Bool Functions
        private bool GetBool_SaveExists()
        {
            bool saveExists = false;
            // True when any folder under ptdSaves has exactly the name held in pttGameId at index
            // 1, the "_Game ID " stamp written when a game starts. The loop does not stop early,
            // but the result is the same.
            foreach (DirectoryInfo folder in GetDirectoryInfo(ptdSaves))
            {
                if (folder.Name == Get1D(pttGameId, 1)) { saveExists = true; }
            }
            return saveExists;
        }

        private string GetStr_SaveFileName()
        {
            string saveFileName = "";
            // Compares each file name without its extension to the game ID and keeps the last
            // match. It returns an empty string when no file matches.
            foreach (FileInfo file in GetFileInfo(ptdSaves))
            {
                if (GetStrArry_NameAndExt(file.Name)[0] == Get1D(pttGameId, 1)) { saveFileName = GetStrArry_NameAndExt(file.Name)[0]; }
            }

            return saveFileName;
        }

        private bool GetBool_ThereIsAValidFirstPlayerName()
        {
            bool firstEntryFound = true;
            bool nameExists = false;

            // Only the first TextBox in Controls order whose name contains "Name" is checked;
            // later name boxes are ignored. Any non-empty text passes, including spaces.
            foreach (TextBox i in this.Controls.OfType<TextBox>())
            {
                if (i.Name.Contains("Name"))
                {
                    if (firstEntryFound)
                    {
                        if (i.Text != "") { nameExists = true; }
                        firstEntryFound = false;
                    }
                }
            }

            return nameExists;
        }

        private bool GetBool_MazeSelected()
        {
            bool exists = false;

            string selectedMaze = "";
            // If several combo boxes have "MazeType" in their name, the last one's text is used.
            foreach (ComboBox cb in this.Controls.OfType<ComboBox>())
            {
                if (cb.Name.Contains("MazeType"))
                {
                    selectedMaze = cb.Text;
                }
            }

            // The selection is valid only if it matches a folder name under ptdMazes exactly,
            // including case, so text typed into the combo box must name an existing maze folder.
            foreach (DirectoryInfo folder in GetDirectoryInfo(ptdMazes))
            {
                if (selectedMaze == folder.Name) { exists = true; }
            }

            return exists;
        }
        // END Get Bool Functions




        // Misc Functions
        private void EscapeMenus()
        {
            InstructionsOff();
            PlayerSelectOff();
            GameLoadOff();
            GameStartOff();
            GameSaveOff();
            GameSavePromptOff();
            GameEndOff();
            AboutOff();

            // Movement is restored only during play and only if the current player has not
            // finished; after Ending has marked the player finished, closing menus leaves them
            // unable to move.
            if (!isTitleScreen && Get1D(GetStr_PttPlayer(), idpFinished).ToUpper() != yes.ToUpper())
            {
                readyToMove = true;
            }

            if (isTitleScreen && !titleButtonsIsVisible) { TitleButtonsOn(); }
        }
        // END Misc Functions




        // Button Control
        private void btn_About_Click(object sender, System.EventArgs e)
        {
            // The help site launches first, and the menus close after the player dismisses its
            // message box.
            LaunchHelpSite();
            EscapeMenus();
        }

        private void btn_Continue_Click(object sender, EventArgs e)
        {
            // Close continue menu and enable moving again.
            ContinueOff();
            // When the player stands at a challenge, the problem is written back on the chalkboard
            // and the answer controls are rebuilt; otherwise the chalkboard is cleared. Movement
            // is allowed again in both cases.
            if (facingChallenge)
            {
                Chalkboard(cbdProblem);
                MakeSolveLayout();
            }
            else
            {
                ChalkboardClear();
            }
            readyToMove = true;
        }

        private void btn_Start_Click(object sender, System.EventArgs e)
        {
            // The name is checked before the maze, so an empty first name shows only the name
            // error even when the maze is also invalid.
            if (GetBool_ThereIsAValidFirstPlayerName())
            {
                if (GetBool_MazeSelected())
                {
                    // Uses the same last-match rule as GetBool_MazeSelected, so the stored maze
                    // type is the text that passed validation.
                    foreach (ComboBox cb in this.Controls.OfType<ComboBox>())
                    {
                        if (cb.Name.Contains("MazeType"))
                        {
                            globalMazeType = cb.Text;
                        }
                    }

                    // CLEAR UN-NEEDED FOLDER "CONTENTS"
                    DelDirectoryContents(ptdGameState);

                    // ---------------------------------------------------

                    // Exit Title Screen Flag
                    isTitleScreen = false;

                    // MAKE/SUPPLY IMPORTANT DIRECTORIES AND FILES
                    MakePlayerFilesStart();
                    // The player and error logs are overwritten with a single empty line, and the
                    // maze type file is overwritten with the chosen maze, so every new game starts
                    // fresh logs.
                    WriteFileAllLines(ptdPersistentInfo + "\\" + programOnlyMazeFiles + "\\_Single Maze Player Log.txt", new[] {""});
                    WriteFileAllLines(ptdPersistentInfo + "\\" + programOnlyMazeFiles + "\\_Single Maze Error Log.txt", new[] {""});
                    WriteFileAllLines(ptdPersistentInfo + "\\" + programOnlyMazeFiles + "\\_Maze Type.txt", new[] {globalMazeType});
                    WriteMultiplayerInfo();
                    AssignCustomizationTxtPaths();

                    // REMEMBER THE UNIQUE START TIME OF THIS SAVE
                    Write1D(1, "_Game ID " + Time.StampFormattedForFilename(), pttGameId);

                    // LOG BEGIN SAVE
                    WriteToPlayerLog(Time.StampFormattedForFilename() +
                        dashSpace + Get1D(pttGameId, 1) +
                        dashSpace + globalMazeType +
                        " - Name: " + Get1D(GetStr_PttPlayer(), idpName) +
                        " - New Game" +
                        System.Environment.NewLine +
                        GetStrIndividualInfo());
                    // END MAKE/SUPPLY IMPORTANT DIRECTORIES AND FILES

                    // CutScene Start
                    ChalkboardAppearanceNormal();
                    // The first room is drawn under the start scene, then the start scene is
                    // removed and the entry cut scene from pttFinishStart runs. Movement stays off
                    // until that scene has finished.
                    ShowRoom(0, GetStr_PttRoom(), GetStr_PttPlayer());
                    new System.Media.SoundPlayer(Resources.blank).Play();
                    DelStartScene();
                    CutScene(Get1D(pttFinishStart, idfEntryScene));

                    // Enable moving and exit from scene startup.
                    readyToMove = true;
                }
                else
                {
                    // Invalid Maze
                    List<object[]> errMessages = new List<object[]>();
                    // Three messages are shown for an invalid maze, with the help site hint first.
                    errMessages.Add(new object[] { errContactWebsite, true });
                    errMessages.Add(new object[] { errInvalidMazeName, true });
                    errMessages.Add(new object[] { errInvalidMaze, false });
                    ErrMessageBox(errMessages, true);
                }
            }
            else
            {
                List<object[]> errMessages = new List<object[]>();
                errMessages.Add(new object[] { errNameFieldEmpty, false });
                ErrMessageBox(errMessages, false);
                
                // LOG BEGIN ADMIN
                WriteToPlayerLog_HeaderAtTitleScreen();
                WriteToPlayerLogAdmin(GetStr_ErrMsg(errMessages, false));
                WriteToPlayerLogAdmin("");
            }
        }
        // END Button Control
    }
}
