using System;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Media;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;
using Challenge_Maze;

namespace Challenge_Maze
{
    public partial class Form1 : Form
    {

        //-----------------------------------
        #region  Positioning Methods
        private void AdjustTitleButtonsPosition()
        {
            TitleButtonsOff();
            TitleButtonsOn();

        }

        private void AdjustChalkboardPosition()
        {
            // The Label that becomes the Chalkboard is centered with the form but
            // aligned just barely below the Doorway (pBxRoom);

            lblChalkboard.Location = new Point(
                                               Calc.CenterX(lblChalkboard.Width, Width)
                                               , pBxRoom.Bottom + 15);
        }

        #endregion
        //-----------------------------------




        void FocusTextBox(string namePart)
        {
            // Focus the textbox whose name contains namePart, from keys that call this function.
            // ex: Keys.D1 calls this passing namePart "_01", to focus the textbox
            // that matches namePart.

            foreach (var tbox in Controls.OfType<TextBox>())
            {
                if (tbox.Name.Contains(namePart))
                {
                    tbox.Focus();
                    tbox.Refresh();
                }
            }

        }

        //-----------------------------------
        #region  Textbox Letter Case Preservation


        /// <summary>
        /// Replace a substring, ignoring letter case.
        /// </summary> 
        /// <returns>a new string with the old substring replaced</returns>
        public static string CaseInsensitiveReplace(
            string originalString
            , string oldValue
            , string newValue)
        {
            Regex regEx = new Regex(
                                    oldValue
                                    , RegexOptions.IgnoreCase);
            return regEx.Replace(
                                 originalString
                                 , newValue);
        }        

        #endregion
        //-----------------------------------




        //-----------------------------------        
        #region  General Methods

        #region  Chalkboard Methods

        void Chalkboard(string text)
        {
            lblChalkboard.Text = CaseInsensitiveReplace(text, newline, Environment.NewLine);
            lblChalkboard.Visible = true;
            AdjustChalkboardPosition();
            lblChalkboard.Refresh();
        }

        void Chalkboard(double timeInMilliseconds_, string text)
        {
            lblChalkboard.Text = CaseInsensitiveReplace(text, newline, Environment.NewLine);
            lblChalkboard.Visible = true;
            AdjustChalkboardPosition();
            lblChalkboard.Refresh();
            Wait(timeInMilliseconds_);
        }

        void ChalkboardClear()
        {
            Chalkboard("");
        }

        void ChalkboardDelay()
        {
            Chalkboard(Get1DTimeFactored(pttScoring, idsTmeCbdErase), "");
        }
        #endregion




        #region  Color Utility Methods

        static Color GetColorFromArgb(int r, int g, int b)
        {
            //Create Color given three 3 integers
            r = (byte)r;
            g = (byte)g;
            b = (byte)b;

            return Color.FromArgb(r, g, b);
        }



        #endregion


        #region  char Utility Methods

        static string AddCommas(string strToFormat)
        {
            string s = strToFormat;

            if (strToFormat.Contains('.'))
            {
                // adding commas messes up decimals
                // so send the whole number, but without the decimal
                s = strToFormat.Substring(0, strToFormat.IndexOf('.'));
                // when finished, add the decimal back at the end
            }

            string strFormatted = "";

            // convert the string to an array and loop backwards
            // I decided to go backwards so I could  
            //  (a) easily add commas in accending groups of 3, in the while() loop
            //  (b) not overshoot the array with if + otherwise instead of if + else if

            char[] chArr = s.ToArray();
            int ix = 0;

            while (ix < chArr.Count())
            {
                //add another number from the end 
                strFormatted = chArr[chArr.Length - 1 - ix] + strFormatted;

                // add a comma to the formatted number at the group positions
                bool addComma;
                switch (ix)
                {
                    case 2:
                    case 5:
                    case 8:
                    case 11:
                    case 14:
                    case 15:
                    case 18:
                    case 21:
                    case 24:
                    case 27:
                    case 30:
                        addComma = true;
                        break;
                    default:
                        addComma = false;
                        break;
                }

                if (addComma)
                {
                    // add a comma to everything except the last time through the loop
                    if (!(ix + 1 == chArr.Length))
                    {
                        strFormatted = "," + strFormatted;
                    }
                }

                // next num
                ix++;
            }

            if (strToFormat.Contains('.'))
            {
                // add the decimal back
                strFormatted = strFormatted + strToFormat.Substring(strToFormat.IndexOf('.'));
            }

            return strFormatted;
        }

        #endregion




        #region Setup Methods

        string[] GetStrArry_NameAndExt(string fileName)
        {
            // Get the filename and extension as separate parts in an array
            string[] nameAndExt = new string[2];

            nameAndExt[0] = fileName.Substring(0, fileName.LastIndexOf('.'));

            nameAndExt[1] = fileName.Substring(fileName.LastIndexOf('.') + 1);

            return nameAndExt;
        }

        static string UnSplit(string[] arryStr, char antiDelimiter)
        {
            // revert a split() method result
            string resultStr = "";

            for (int i = 0; i < arryStr.Length; i++)
            {
                resultStr += arryStr[i] + antiDelimiter;
            }

            // remove the extra delimiter added by the loop
            resultStr = resultStr.Substring(0, (resultStr.Length - 1));

            return resultStr;
        }

        static Image[] GetImgArry(string[] imagePaths)
        {
            int ix = 0;
            var arryAnimFrames = new Image[imagePaths.Length];

            foreach (string nextFramePtd in imagePaths)
            {
                arryAnimFrames[ix] = GetImg(nextFramePtd);
                ix++;
            }

            return arryAnimFrames;
        }

        static string GetStr_wZeroes(int length, int number)
        {
            // get string with the leading zeroes filled in
            string s = number.ToString(CultureInfo.InvariantCulture);

            // if the length is less than the length, then add leading zeros
            while (s.Length < length)
            {
                s = "0" + s;
            }

            return s;
        }

        static FileInfo[] GetFileInfo(string ptd)
        {
            try
            {
                //from string to directoryInformation
                DirectoryInfo dirInfo = new DirectoryInfo(PathForSystem(ptd));

                //get the files in the folder
                var fileInfo = dirInfo.GetFiles();

                return fileInfo;
            }
            catch
            {
                List<object[]> opts = new List<object[]>();

                opts.Add(new object[2] { errContactWebsite, true });
                opts.Add(new object[2] { errFolderMissingName, true });
                opts.Add(new object[2] { errFolderMissing, true });
                opts.Add(new object[2] { PathTrim(ptd, "Data"), true });
                opts.Add(new object[2] { errFolderMissingMiddle, false });
                opts.Add(new object[2] { errFolderMissingEnd, false });

                ErrMessageBox(opts, true);

                Environment.Exit(0);
                return null;
            }

        }

        static DirectoryInfo[] GetDirectoryInfo(string ptd)
        {
            //from string to directoryInformation
            DirectoryInfo dirInfo = new DirectoryInfo(PathForSystem(ptd));

            //get the subfolders of the folder
            var directoryInfo = dirInfo.GetDirectories();

            return directoryInfo;
        }

        string[] GetAnimPaths(string path)
        {
            // get a single folder's files and fill an array with the paths for the frames
            var folderAnimFrames = new List<String>();

            //wrapper gets next level down, file for Animation folder or folders for Animation packages
            var fileInfoSub = GetFileInfo(path);

            // now we can use the names and/or the directory info
            foreach (var fInfoSub in fileInfoSub)
            {
                if (fInfoSub.Name.Contains(imgExt))
                {
                    folderAnimFrames.Add(fInfoSub.FullName);
                }
            }

            return folderAnimFrames.ToArray();
        }

        String GetStr_InputText()
        {
            // Return the text of the input tbox
            string strIn = "";

            foreach (var tbox in Controls.OfType<TextBox>())
            {
                if (tbox.Name == "tBxInput")
                {
                    strIn = tbox.Text;
                }
            }

            return strIn;
        }






        //-----------------------------------
        #region Stage Methods

        void ShowRoom(
                             int modVisibility
                             , string pttRoom
                             , string pttPlayer
                            )
        {
            ChalkboardAppearanceNormal();

            // Clear the client entry for solution
            globalAnswer.Clear();

            // Clear the client challenge string
            globalChallenge = "";

            // clear the chalkboard so it isn't showing the previous solution
            ChalkboardClear();

            // -<|*|*|*|*|*|*|*|*|*|>--
            // IF Player has finished the maze               
            // -<|*|*|*|*|*|*|*|*|*|>--

            if (Get1D(pttPlayer, idpFinished).ToUpper() == yes.ToUpper())
            {

                GameLoadOff();
                GameStartOff();
                GameSaveOff();
                GameEndOff();
                TitleButtonsOff();
                facingChallenge = false;

                if (modVisibility == 1)
                {
                    StageVisibility(0);
                }

                InstructionsOff();

                // clear pBx for challenger
                ShowImageClear(pBxChallenger);
                ShowImageClear(pBxChallengerTop);
                ShowImageClear(pBxRoomTop);

                // show the room         
                ShowImage(pBxRoom, GetImg(ptdRooms + "\\" + Get1D(pttRoom, idrRoomType) + "\\" + Get1D(pttRoom, idrRoomType) + _room + imgExt));

                PrepLighting(pttRoom);              

                // show nsew passages are (existence)
                // adjust for direction the player is facing
                PrepPassages(pttRoom, Get1D(pttPlayer, idpDirection));

                // Show decorative elements, if any.
                PrepDecorations(pttRoom, Get1D(pttPlayer, idpDirection));

                // show possible contents of chests, if any
                PrepChests(pttRoom, Get1D(pttPlayer, idpDirection));

                // prepare the scene for animation
                PrepCutScene(pttRoom);

                if (modVisibility == 1)
                {
                    StageVisibility(1);
                }

                pBxRoom.Refresh();
                Refresh();


                CheckIfFoundRoom(pttRoom, pttPlayer);

                // animate the scene
                CutSceneRoom(GetStr_PttRoom());

                if (Get1D(GetStr_PttRoom(), idrCutSceneStatus).ToUpper() ==
                    none.ToUpper())
                {
                    pBxRoom.Refresh();
                    CutScene(Get1D(pttFinishStart, idfScenePlayerFinished));
                    ChalkboardClear();
                    PlayerSelectOn();
                }

                // Scene should be animated done do to a stable state so that the 
                // Cutscene doesn't run die to idrCutScene enabled and dropdown List
                // defaulting on the original pttRoom index. Look through Cutscene
                // methods for enabling code.
                Write1D(idrCutSceneStatus, none, pttRoom);

            }
            else
                // -<|*|*|*|*|*|*|*|*|>--
                // IF Player has NOT finished the maze
                // -<|*|*|*|*|*|*|*|*|
                #region Normal Maze
            {
                // apply room type image
                if (modVisibility == 1)
                {
                    StageVisibility(0);
                }

                InstructionsOff();

                #region Setup Room
                // show room                  
                ShowImage(pBxRoom, GetImg(ptdRooms + "\\" + Get1D(pttRoom, idrRoomType) + "\\" + Get1D(pttRoom, idrRoomType) + _room + imgExt));

                // clear to get rid of any previous animations
                ShowImageClear(pBxChallenger);
                ShowImageClear(pBxChallengerTop);
                ShowImageClear(pBxRoomTop);
 

                // show light source, if any
                PrepLighting(pttRoom);              

                // Secret occupying doorway, if any
                PrepSecret(pttRoom, pttPlayer);

                // Show passage openness or closedness (existance)
                // adusted for the player's current direction
                PrepPassages(pttRoom, Get1D(pttPlayer, idpDirection));

                // Show decorative elements, if any.
                PrepDecorations(pttRoom, Get1D(pttPlayer, idpDirection));

                // show possible contents of chests, if any. 
                // Adjusted for player's direction.
                PrepChests(pttRoom, Get1D(pttPlayer, idpDirection));

                PrepCutScene(pttRoom);
                #endregion Of Setup Room

                if (modVisibility == 1)
                {
                    StageVisibility(1);
                }

                keyWebPageURL = Get1D(pttRoom, idrWebPageURL);
                if (keyWebPageURL != "")
                {
                    hasKeyWebPage = true;

                }
                else
                {
                    hasKeyWebPage = false;
                }

                if (Get1D(pttRoom, idrChallengeType) != "")
                {
                    // Get challenger name
                    facingChallenge = true;

                    var challengerName = Get1D(pttRoom, idrChallenger);

                    if (challengerName != "")
                    {
                        // Show challenger
                        ShowImage(pBxChallenger, GetImg(ptdChallengers
                            + "\\" + challengerName + "\\" + challengerName + imgExt));
                    }

                    Refresh();

                    #region Challenge is present
                    // Before a new challenge plays, check for 
                    // idrCutScenes that need to fire first
                    // like found room, secret, or passage found
                    // first is CutScene set at beginning of ManageOption()

                    // if player discovers/claims a room
                    CheckIfFoundRoom(pttRoom, pttPlayer);

                    // next - Play whatever Cutscenes are currently stored for the target room
                    // Most likely to occur after player has found a new room/found a scene
                    // but left without triggering it.
                    CutSceneRoom(GetStr_PttRoom());

                    // If Player has NOT found room but it has an unfound secret,
                    // play the discover secret sequence
                    CheckForRecoverableSecret(pttRoom, pttPlayer);

                    // If scene exists, play room with invisible secret scene
                    PlayRoomWithInvisibleSecretScene(pttRoom);

                    // If scene exists for finding this passage, then play it,
                    // and continue
                    ScenePassageHiddenHere(pttRoom);

                    // If scene exists for finding this passage, then play it,
                    // and continue
                    PlayRoomWithSecretPassageScene(pttRoom);

                    // find and print to log file all secrets associated with the 
                    // given challenge
                    ShowChallengeAssocSecretsScene(pttPlayer);

                    // chalkboard messages are from challenger
                    string strPttChlngr = "";

                    #region if challenger
                    // if challenger
                    if (challengerName != "")
                    {
                        // chalkboard messages
                        strPttChlngr = GetStr_PttChallenger(challengerName);
                    }
                    #endregion

                    CutScene(Get1D(pttRoom, idrSceneChallengeIntro));

                    #region if challenger
                    // if challenger - more stuff from challenger
                    if (challengerName != "")
                    {
                        // make challenger visible and play challengers intro info
                        CutScene(Get1D(strPttChlngr, idcSceneIntro));

                        // chalkboard
                        Chalkboard(Get1DTimeFactored(strPttChlngr, idcTmeIntroChalkboard),
                            Get1D(strPttChlngr, idcIntroChalkboard));

                        PlaySoundChallenger(challengerName, intro
                            , Get1DTimeFactored(strPttChlngr, idcTmeIntroSound));

                        ShowAnimChallenger(intro);
                        Wait(Get1DTimeFactored(strPttChlngr, idcTmeIntroAnimation));

                    }
                    #endregion                                      

                    // We don't want to send the user the actual answer
                    // in the case of a word, and we don't yet know which 
                    // of the numbers will be chosen - instead send the Challenge
                    // for both types, which will available even if the player
                    // hasn't responded to the challenge yet hacks the dom
                    // for the web-page players sake
                    // and send the player number they selected, to double
                    // check if necessary, for both types

                    // word type
                    if (Get1D(pttRoom, idrChallengeType).ToUpper() ==
                        word.ToUpper())
                    {
                        // get Chalkboard String
                        cbdProblem = GetStr_ChalkboardWordChallenge(pttRoom);

                        // store correct word answers in pttRoom
                        // this is the answer the user must get right
                        answerLst = GetStrLst_WordAnswer(pttRoom);

                        //populate global variables for sending to client
                        PopulateGlobalChallengeInfo(pttPlayer, answerLst.ToArray(), word);
                    }

                    // for numbers type
                    if (Get1D(pttRoom, idrChallengeType).ToUpper() ==
                        number.ToUpper())
                    {
                        // grab  the five numbers and store them in an array
                        // note: the solve method will 
                        // use this array to compare against player entries
                        var strArryNum = GetStrArry_Numbers(pttRoom);

                        // fill formula with numbers from the array
                        var formula = GetStr_FormulaWithNums(
                      Get1D(pttRoom, idrFormula), strArryNum);

                        // pre-solve using fillied-in formula for answer   
                        answer = GetDbl_NumAnswer(formula.Split('|'));

                        // create message from formula and selected numbers
                        cbdProblem = GetStr_ChalkboardNumChallenge(pttRoom, strArryNum);

                        // populate global variables for sending to client
                        PopulateGlobalChallengeInfo(pttPlayer, strArryNum, number);
                    }

                    // for user login logging purposes
                    WriteToPlayerLogChallenge(none);

                    // show chalkboard
                    Chalkboard(cbdProblem);


                    SolveOn();



                    #endregion Of Present
                }
                else
                {
                    SolveOff();

                    // when no Challenge is present
                    Refresh();
                    facingChallenge = false;

                    // Ignore player in doorway for first doorway.
                    // Allow only after first door cleared.
                    if (!firstRoomRendering)
                    {
                        readyToMove = true;
                    }
                    else
                    {
                        firstRoomRendering = false;
                    }

                    #region No Challenge

                    // Before a new challenge plays, check for 
                    // idrCutScenes that need to fire first
                    // like found room, secret, or passage found
                    // first is CutScene set at beginning of ManageOption()

                    // if player discovers/claims a room
                    CheckIfFoundRoom(pttRoom, pttPlayer);

                    // next - Play whatever Cutscenes are currently stored for the target room
                    // Most likely to occur after player has found a new room/found a scene
                    // but left without triggering it.
                    CutSceneRoom(GetStr_PttRoom());

                    // If Player has NOT found room but it has an unfound secret,
                    // play the discover secret sequence
                    CheckForRecoverableSecret(pttRoom, pttPlayer);

                    // If scene exists, play room with invisible secret scene
                    PlayRoomWithInvisibleSecretScene(pttRoom);

                    // If scene exists for finding this passage, then play it,
                    // and continue
                    ScenePassageHiddenHere(pttRoom);

                    // If scene exists for finding this passage, then play it,
                    // and continue
                    PlayRoomWithSecretPassageScene(pttRoom);
                    #endregion
                }
            }
            #endregion
        }

        #endregion Of StageMethods
        //-----------------------------------


        void MakeSolveLayout()
        {
            // Make and show solve button
            var inputWidth = 0;
            if (Get1D(GetStr_PttRoom(), idrChallengeType).ToUpper() ==
                number.ToUpper())
            {
                inputWidth = Get1DInt(pttMazeGeneral, idmgBoxNumInputWidth);
            }

            if (Get1D(GetStr_PttRoom(), idrChallengeType).ToUpper() ==
                word.ToUpper())
            {
                inputWidth = Get1DInt(pttMazeGeneral, idmgBoxWordInputWidth);
            }

            #region TextBox
            var tBxInp = new TextBox();
            tBxInp.Font = GetFont(idlBox, pttLayout);
            tBxInp.ForeColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedFontColorPos, idlBox);
            tBxInp.BackColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedBgColorPos, idlBox);
            tBxInp.Name = "tBxInput";

            tBxInp.Width = inputWidth;

            if (Get1D(GetStr_PttRoom(), idrChallengeType).ToUpper() ==
                number.ToUpper())
            {
                tBxInp.MaxLength = 25;
            }

            tBxInp.TabIndex = 1;
            tBxInp.TextAlign = HorizontalAlignment.Center;
            tBxInp.Visible = false;
            Controls.Add(tBxInp);
            #endregion

            #region Button 
            var btnSolve = new Button();
            btnSolve.Font = GetFont(idlBtn, pttLayout);
            btnSolve.BackColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedBgColorPos, idlBtn);
            btnSolve.ForeColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedFontColorPos, idlBtn);
            btnSolve.Padding = new Padding(Get1DInt(pttLayout, idlBtnPadding));
            btnSolve.Name = "btnSolve";
            btnSolve.TabStop = true;
            btnSolve.Text = Get1D(pttLayout, idlBtnSolve);
            btnSolve.UseVisualStyleBackColor = false;
            btnSolve.AutoEllipsis = false;
            btnSolve.AutoSize = true;
            btnSolve.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnSolve.FlatStyle = FlatStyle.Flat;
            btnSolve.Visible = false;
            btnSolve.Click += btn_Solve_Click;
            Controls.Add(btnSolve);
            #endregion


            // to set the position of the input / solve button
            // we need to set the position of the input field off
            // of the Doorway 
            // if the transom is wider than the client, 
            // we'll use the client as the guide;
            int setXPosition = Calc.LowerNumber(
                                                pBxRoom.Right - btnSolve.Width - Get1DInt(pttLayout, idlHSpace) * 2 - tBxInp.Width
                                                , ClientSize.Width - btnSolve.Width - Get1DInt(pttLayout, idlHSpace) * 2 - tBxInp.Width
                                                );



            // position the input and button
            tBxInp.Location = new Point(
                                        setXPosition
                                        , pBxRoom.Bottom + 140 - tBxInp.Height / 2
                                        );

            btnSolve.Location = new Point(
                                          tBxInp.Right + Get1DInt(pttLayout, idlHSpace)
                                          , tBxInp.Top + Calc.CenterY(btnSolve.Height, tBxInp.Height)
                                          );


            // show both input textbox + solve
            tBxInp.Visible = true;
            btnSolve.Visible = true;

            tBxInp.Focus();
            tBxInp.Refresh();

        }

        static void PopulateGlobalChallengeInfo(string pttPlayer
            , string[] ansStrArry, string challengeType)
        {

            // challenge chalkboard
            globalChallenge = cbdProblem;
            globalChallengeType = challengeType;

            // player
            globalAnswer.Add("ROOM: " + Get1D(pttPlayer, idpLocationNum));

            // answer filled in or 'secret' if right answer  
            // is actually secret room - different for each challenge type
            int ix = 1;

            // word - The Scrubbed Answers are Not a Problem in this case because        
            // the User sees the challenge when it arrvies to the client      
            // so they already know what the Challenge is.        
            // And we're not revealing secrets because the scrubbed answer is 
            // only loaded in the case of a secret, and even if the choic is correct, this
            // Answer is not the correct answer the Player's choice is compared against.
            if (challengeType == word)
            {
                foreach (string str in ansStrArry)
                {
                    globalAnswer.Add("Ans_" + ix.ToString(CultureInfo.InvariantCulture) + ": " + str);
                    ix++;
                }
            }

            // numbers - if we include scrubbed numbers, we'll expose the Secret Room 
            // if one is set to be active on the pttRoom - bad idea. 
            // So, only send Numbers to Client if a Number is selected hacks the dom
            // either on or off the correct answer path is bad for recording a final
            // score.
            if (challengeType == number)
            {
                foreach (string str in ansStrArry)
                {
                    globalAnswer.Add("NUM" + ix.ToString(CultureInfo.InvariantCulture) + ": " + str);
                    ix++;
                }
            }
        }

        static string GetStr_ChalkboardWordChallenge(string pttRoom)
        {
            return Get1D(pttScoring, idsCbdWord_challenge__) + Get1D(pttRoom, idrText);
        }

        static List<string> GetStrLst_WordAnswer(string pttRoom)
        {
            // any one of the words is a right answer
            return Get1D(pttRoom, idrWordAnswer).Split('|').ToList();
        }

        static string[] GetStrArry_Numbers(string pttRoom)
        {
            // each entry is a number, or low~high from which a whole number is drawn
            var random = new Random();
            string[] nums = Get1D(pttRoom, idrNumbers).Split('|');

            // the challenge factor the player chose on the New Game screen
            bool timesChallengeFactor = Get1D(pttRoom, idrNumsChallengeFactor).ToUpper() == yes.ToUpper();

            for (int i = 0; i < nums.Length; i++)
            {
                double num;
                if (nums[i].Contains('~'))
                {
                    num = random.Next(Convert.ToInt32(nums[i].Split('~')[0], CultureInfo.InvariantCulture),
                        Convert.ToInt32(nums[i].Split('~')[1], CultureInfo.InvariantCulture) + 1);
                }
                else
                {
                    num = Convert.ToDouble(nums[i], CultureInfo.InvariantCulture);
                }

                if (timesChallengeFactor)
                {
                    num = Calc.Multiplication(num, Get1DInt(GetStr_PttPlayer(), idpChallengeFactor));
                }

                nums[i] = num.ToString(CultureInfo.InvariantCulture);
            }

            return nums;
        }

        static string GetStr_FormulaWithNums(string formula, string[] nums)
        {
            // put each number in place of its NUM token
            string[] numTokens = { NUM1, NUM2, NUM3, NUM4, NUM5, NUM6, NUM7, NUM8, NUM9 };
            string[] formulaParts = formula.Split('|');

            for (int i = 0; i < formulaParts.Length; i++)
            {
                for (int n = 0; n < nums.Length && n < numTokens.Length; n++)
                {
                    if (formulaParts[i] == numTokens[n])
                    {
                        formulaParts[i] = nums[n];
                    }
                }
            }

            return UnSplit(formulaParts, '|');
        }

        static double GetDbl_NumAnswer(string[] formulaParts)
        {
            // a number, then pairs of operator and number, worked from left to right
            double result = Convert.ToDouble(formulaParts[0], CultureInfo.InvariantCulture);

            for (int i = 1; i + 1 < formulaParts.Length; i += 2)
            {
                double num = Convert.ToDouble(formulaParts[i + 1], CultureInfo.InvariantCulture);
                switch (formulaParts[i])
                {
                    case "+": result = Calc.Addition(result, num); break;
                    case "-": result = Calc.Subtraction(result, num); break;
                    case "x": result = Calc.Multiplication(result, num); break;
                    case "/": result = Calc.Division(result, num); break;
                    case "%": result = Calc.DivisionRemainder(result, num); break;
                }
            }

            // rounded as the player's input is
            return Calc.Round(result, Get1DInt(pttScoring, idsSignificantDecimalDigits));
        }

        static string GetStr_ChalkboardNumChallenge(string pttRoom, string[] nums)
        {
            string[] numTokens = { NUM1, NUM2, NUM3, NUM4, NUM5, NUM6, NUM7, NUM8, NUM9 };
            string text = Get1D(pttRoom, idrText);

            for (int n = 0; n < nums.Length && n < numTokens.Length; n++)
            {
                text = text.Replace(numTokens[n], nums[n]);
            }

            return Get1D(pttScoring, idsCbdNumber_challenge__) + text;
        }

        void PrepLighting(string pttRoom)
        {
            // show dynamic lighting images
            if (Get1D(pttRoom, idrLightingType) != "")
            {
                ShowImage(pBxLighting, GetImg(ptdLighting + "\\" +
                    Get1D(pttRoom, idrLightingType) + "\\" + Get1D(pttRoom, idrLightingType)
                    + imgExt));
                ShowImage(pBxLightingShadow, GetImg(ptdLighting + "\\" +
                    Get1D(pttRoom, idrLightingType) + "\\" + Get1D(pttRoom, idrLightingType)
                    + _shadow + imgExt));

            }
            else
            {
                ShowImageClear(pBxLighting);
                ShowImageClear(pBxLightingShadow);
            }
        }

        void PrepPassages(string pttRoom, string direction)
        {
            // show nsew passage - open, closed, locked or non-existant
            // adust for Player's direction

            // north is default, so the values for the passages won't
            // change depending upon the player's direction based upon
            // the settings for north
            var northPassage = Get1D(pttRoom, idrNorth);

            // east is default, so the values for the passages will
            // change depending upon the current direction of the player
            // EAST becomes easts' NORTH, WEST becomes easts' EAST, etc.
            var eastPassage = Get1D(pttRoom, idrEast);

            // west is default, so the values for the passages will
            // change depending upon the current direction of the player
            // WEST becomes easts' NORTH, EAST becomes easts' WEST, etc.
            var westPassage = Get1D(pttRoom, idrWest);

            // south is default, so the values for the passages will
            // change depending upon the current direction of the player
            // SOUTH becomes easts' NORTH, NORTH becomes easts' WEST, etc.
            var southPassage = Get1D(pttRoom, idrSouth);

            ArrangePassages(direction, northPassage, eastPassage, westPassage
                , southPassage, pttRoom);
        }

        void ArrangePassages(string direction, string northPassage
            , string eastPassage, string westPassage, string southPassage
            , string pttRoom)
        {

            if (direction.ToUpper() == north.ToUpper())
            {
                /* NORTH doesn't change because it's directly IN FRONT of Player
                 * because it is in the center "VIEW" channel */
                SetPassageBackImage(northPassage, north, pttRoom);

                /* EAST is on the player's RIGHT side because it is in 
                 * the right "VIEW" channel */
                SetPassageRightImage(eastPassage, east, pttRoom);

                /* WEST is on the player's LEFT side because it is in 
                 * the left "VIEW" channel */
                SetPassageLeftImage(westPassage, west, pttRoom);


            }

            if (direction.ToUpper() == east.ToUpper())
            {
                SetPassageBackImage(eastPassage, east, pttRoom);
                SetPassageRightImage(southPassage, south, pttRoom);
                SetPassageLeftImage(northPassage, north, pttRoom);
            }

            if (direction.ToUpper() == west.ToUpper())
            {
                SetPassageBackImage(westPassage, west, pttRoom);
                SetPassageRightImage(northPassage, north, pttRoom);
                SetPassageLeftImage(southPassage, south, pttRoom);
            }

            if (direction.ToUpper() == south.ToUpper())
            {
                SetPassageBackImage(southPassage, south, pttRoom);
                SetPassageRightImage(westPassage, west, pttRoom);
                SetPassageLeftImage(eastPassage, east, pttRoom);
            }
        }

        void PrepDecorations(string pttRoom, string direction)
        {
            // show the decorations of the nsew walls - both layers
            // adjust for Player's direction, as the passages are
            ArrangeDecorations(direction, Get1D(pttRoom, idrDeco1North), Get1D(pttRoom, idrDeco1East)
                , Get1D(pttRoom, idrDeco1West), Get1D(pttRoom, idrDeco1South)
                , pBxDeco1Back, pBxDeco1Right, pBxDeco1Left);
            ArrangeDecorations(direction, Get1D(pttRoom, idrDeco2North), Get1D(pttRoom, idrDeco2East)
                , Get1D(pttRoom, idrDeco2West), Get1D(pttRoom, idrDeco2South)
                , pBxDeco2Back, pBxDeco2Right, pBxDeco2Left);
        }

        void ArrangeDecorations(string direction, string northDeco, string eastDeco
            , string westDeco, string southDeco
            , PictureBox pBxBack, PictureBox pBxRight, PictureBox pBxLeft)
        {
            // the wall behind the player is not shown
            if (direction.ToUpper() == north.ToUpper())
            {
                SetDecorationImage(northDeco, _back, pBxBack);
                SetDecorationImage(eastDeco, _right, pBxRight);
                SetDecorationImage(westDeco, _left, pBxLeft);
            }

            if (direction.ToUpper() == east.ToUpper())
            {
                SetDecorationImage(eastDeco, _back, pBxBack);
                SetDecorationImage(southDeco, _right, pBxRight);
                SetDecorationImage(northDeco, _left, pBxLeft);
            }

            if (direction.ToUpper() == west.ToUpper())
            {
                SetDecorationImage(westDeco, _back, pBxBack);
                SetDecorationImage(northDeco, _right, pBxRight);
                SetDecorationImage(southDeco, _left, pBxLeft);
            }

            if (direction.ToUpper() == south.ToUpper())
            {
                SetDecorationImage(southDeco, _back, pBxBack);
                SetDecorationImage(westDeco, _right, pBxRight);
                SetDecorationImage(eastDeco, _left, pBxLeft);
            }
        }

        void SetDecorationImage(string decoration, string wall, PictureBox pBx)
        {
            if (decoration.ToUpper() == none.ToUpper() || decoration == "")
            {
                ShowImageClear(pBx);
            }
            else
            {
                ShowImage(pBx, GetImg(ptdDecoration + "\\" + decoration + "\\" + decoration + wall + imgExt));
            }
        }

        void AddDeco(string pttRoom)
        {
            // put the decoration to add on the second layer of each listed wall
            string decoToAdd = Get1D(pttRoom, idrDecoToAdd);

            foreach (string cardinal in Get1D(pttRoom, idrDecoToAddCardinals).Split('|'))
            {
                if (cardinal.ToUpper() == north.ToUpper()) { Write1D(idrDeco2North, decoToAdd, pttRoom); }
                if (cardinal.ToUpper() == east.ToUpper()) { Write1D(idrDeco2East, decoToAdd, pttRoom); }
                if (cardinal.ToUpper() == south.ToUpper()) { Write1D(idrDeco2South, decoToAdd, pttRoom); }
                if (cardinal.ToUpper() == west.ToUpper()) { Write1D(idrDeco2West, decoToAdd, pttRoom); }
            }

            PrepDecorations(pttRoom, Get1D(GetStr_PttPlayer(), idpDirection));
        }

        int GetInt_passageTypeIndex(string directional)
        {
            // return the index for a given direction e.g. NORTH + TYPE
            int ix = 0;

            if (directional.ToUpper() == north.ToUpper())
            {
                ix = idrpassageTypeNorth;
            }

            if (directional.ToUpper() == east.ToUpper())
            {
                ix = idrpassageTypeEast;
            }

            if (directional.ToUpper() == west.ToUpper())
            {
                ix = idrpassageTypeWest;
            }

            if (directional.ToUpper() == south.ToUpper())
            {
                ix = idrpassageTypeSouth;
            }

            return ix;
        }

        int GetInt_PassageIndex(string directional)
        {
            // return the index for a given direction
            int ix = 0;

            if (directional.ToUpper() == north.ToUpper())
            {
                ix = idrNorth;
            }

            if (directional.ToUpper() == east.ToUpper())
            {
                ix = idrEast;
            }

            if (directional.ToUpper() == west.ToUpper())
            {
                ix = idrWest;
            }

            if (directional.ToUpper() == south.ToUpper())
            {
                ix = idrSouth;
            }

            return ix;
        }

        void SetPassageLeftImage(string passageInfo, string directional,
            string pttRoom)
        {
            var passageTypeIndex = GetInt_passageTypeIndex(directional);

            //get the number stored for the room type
            var type = Get1D(pttRoom, passageTypeIndex);

            var closedPath = ptdPassages + "\\" + type + "\\" + type + _left_Closed + imgExt;
            var openPath = ptdPassages + "\\" + type + "\\" + type + _left_Open + imgExt;

            if (passageInfo.ToUpper() == closed.ToUpper()
                || passageInfo.ToUpper() == locked.ToUpper())
            {
                ShowImage(pBxPassageLeft, GetImg(closedPath));
            }

            if (passageInfo.ToUpper() == open.ToUpper())
            {
                ShowImage(pBxPassageLeft, GetImg(openPath));
            }

            if (passageInfo.ToUpper() == none.ToUpper()
                || passageInfo.ToUpper() == hidden.ToUpper()
                || passageInfo == "")
            {
                ShowImageClear(pBxPassageLeft);
            }
        }

        void SetPassageRightImage(string passageInfo, string directional,
            string pttRoom)
        {
            var passageTypeIndex = GetInt_passageTypeIndex(directional);

            //get the number stored for the room type
            var type = Get1D(pttRoom, passageTypeIndex);

            var closedPath = ptdPassages + "\\" + type + "\\" + type + _right_Closed + imgExt;
            var openPath = ptdPassages + "\\" + type + "\\" + type + _right_Open + imgExt;

            if (passageInfo.ToUpper() == closed.ToUpper()
                || passageInfo.ToUpper() == locked.ToUpper())
            {
                ShowImage(pBxPassageRight, GetImg(closedPath));
            }

            if (passageInfo.ToUpper() == open.ToUpper())
            {
                ShowImage(pBxPassageRight, GetImg(openPath));
            }

            if (passageInfo.ToUpper() == none.ToUpper()
                || passageInfo.ToUpper() == hidden.ToUpper()
                || passageInfo == "")
            {
                ShowImageClear(pBxPassageRight);
            }
        }

        void SetPassageBackImage(string passageInfo, string directional,
            string pttRoom)
        {
            var passageTypeIndex = GetInt_passageTypeIndex(directional);

            //get the number stored for the room type
            var type = Get1D(pttRoom, passageTypeIndex);

            var closedPath = ptdPassages + "\\" + type + "\\" + type + _back_Closed + imgExt;
            var openPath = ptdPassages + "\\" + type + "\\" + type + _back_Open + imgExt;

            if (passageInfo.ToUpper() == closed.ToUpper()
                || passageInfo.ToUpper() == locked.ToUpper())
            {
                ShowImage(pBxPassageBack, GetImg(closedPath));
            }

            if (passageInfo.ToUpper() == open.ToUpper())
            {
                ShowImage(pBxPassageBack, GetImg(openPath));
            }

            if (passageInfo.ToUpper() == none.ToUpper()
                || passageInfo.ToUpper() == hidden.ToUpper()
                || passageInfo == "")
            {
                ShowImageClear(pBxPassageBack);
            }
        }

        void PrepChests(string pttRoom, string direction)
        {
            // direction represents the player's direction as entered by button
            // select (beginning north) and adjustment to turning.

            // north is default, so the values for the chest contents won't
            // change depending upon the player's direction based upon
            // the settings for north
            var northChest = Get1D(pttRoom, idrChestContentsNorth);

            // east is default, so the values for the chest contents will
            // change depending upon the current direction of the player
            // EAST becomes easts' NORTH, WEST becomes easts' EAST, etc.
            var eastChest = Get1D(pttRoom, idrChestContentsEast);

            // west is default, so the values for the chest contents will
            // change depending upon the current direction of the player
            // WEST becomes easts' NORTH, EAST becomes easts' WEST, etc.
            var westChest = Get1D(pttRoom, idrChestContentsWest);

            // south is default, so the values for the chest contents will
            // change depending upon the current direction of the player
            // SOUTH becomes easts' NORTH, NORTH becomes easts' WEST, etc.
            var southChest = Get1D(pttRoom, idrChestContentsSouth);

            ArrangeChests(direction, northChest, eastChest, westChest
                , southChest, pttRoom);
        }

        void ArrangeChests(string direction, string northChest, string eastChest
            , string westChest, string southChest, string pttRoom)
        {

            if (direction.ToUpper() == north.ToUpper())
            {
                // NORTH is default

                // NORTH doesn't change because it's directly IN FRONT of Player
                // because it is in the center "VIEW" 
                SetChestRearLeft(northChest, north, pttRoom);

                // EAST is on the player's RIGHT side because it is in 
                // the right "VIEW" channel
                SetChestRearRight(eastChest, east, pttRoom);

                // WEST is on the player's LEFT side because it is in 
                // the left "VIEW" 
                SetChestFrontRight(southChest, south, pttRoom);

                // SOUTH changes - becomes rear, because the
                // Player has flipped around so what was rear is now front
                SetChestFrontLeft(westChest, west, pttRoom);
            }

            if (direction.ToUpper() == east.ToUpper())
            {
                // EAST is DEFAULT

                // NORTH changes because what was in front of the player
                // is now on the left side channel
                SetChestRearLeft(eastChest, east, pttRoom);

                // EAST changes because what's on the left is now in front of the player
                SetChestRearRight(southChest, south, pttRoom);

                // WEST is now on the player's RIGHT side because it is in 
                // the right "VIEW" channel
                SetChestFrontRight(westChest, west, pttRoom);

                // SOUTH changes because it was at his right, but is now at his back
                // so the channel is left
                SetChestFrontLeft(northChest, north, pttRoom);

            }

            if (direction.ToUpper() == south.ToUpper())
            {
                // SOUTH is DEFAULT


                // NORTH changes because now the player is facing what was his back
                // and now that is in his back channel
                SetChestRearLeft(southChest, south, pttRoom);

                // EAST changes because what's on the right now is behind the player
                SetChestRearRight(westChest, west, pttRoom);

                // WEST becomes front because the player is at WEST hallway facing SOUTH
                SetChestFrontRight(northChest, north, pttRoom);

                // NORTH becomes behind the player, so it is in the left channel
                SetChestFrontLeft(eastChest, east, pttRoom);
            }

            if (direction.ToUpper() == west.ToUpper())
            {
                // WEST is DEFAULT


                // NORTH changes because now the player is facing what was on his left
                // east and now that is in his back channel
                SetChestRearLeft(westChest, west, pttRoom);

                // EAST changes because what's behind the player is now on his right
                // which is the right channel
                SetChestRearRight(northChest, north, pttRoom);

                // WEST becomes front because the player is at WEST hallway facing SOUTH
                SetChestFrontRight(eastChest, east, pttRoom);

                // SOUTH becomes behind the player, so it is in the left channel
                SetChestFrontLeft(southChest, south, pttRoom);
            }


        }

        int GetInt_ChestTypeIndex(string directional)
        {
            // return the index for a direction
            int ix = 0;

            if (directional.ToUpper() == north.ToUpper())
            {
                ix = idrChestTypeNorth;
            }

            if (directional.ToUpper() == east.ToUpper())
            {
                ix = idrChestTypeEast;
            }

            if (directional.ToUpper() == west.ToUpper())
            {
                ix = idrChestTypeWest;
            }

            if (directional.ToUpper() == south.ToUpper())
            {
                ix = idrChestTypeSouth;
            }

            return ix;
        }

        void SetChestRearLeft(string chestInfo, string directional, string pttRoom)
        {
            // get chest room type 
            var chesttypeindex = GetInt_ChestTypeIndex(directional);

            //get the number stored for the room type
            var type = Get1D(pttRoom, chesttypeindex);

            var RearLeft = ptdChests + "\\" + type + "\\" + type + _chest_Rear_Left +
                           imgExt;


            if (chestInfo.ToUpper() == none.ToUpper() || chestInfo == "")
            {
                ShowImageClear(pBxChestRearLeft);
                ShowImageClear(pBxChestContentsRearLeft);
            }
            else
            {
                //SHOW CHEST
                ShowImage(pBxChestRearLeft, GetImg(RearLeft));
                {
                    // show the contents of the chest for this chest
                    System.Drawing.Image chstContntsImgRar_L;

                    if (chestInfo.ToUpper() == empty.ToUpper())
                    {
                        chstContntsImgRar_L = Challenge_Maze.Properties.Resources.clear;
                    }
                    else
                    {
                        chstContntsImgRar_L = GetImg(ptdChestContents
                            + "\\" + chestInfo + "\\" + chestInfo + _rear_Left + imgExt);
                    }

                    ShowImage(pBxChestContentsRearLeft, chstContntsImgRar_L);
                }
            }
        }

        void SetChestRearRight(string chestInfo, string directional, string pttRoom)
        {
            // get chest room type 
            var chesttypeindex = GetInt_ChestTypeIndex(directional);

            //get the number stored for the room type
            var type = Get1D(pttRoom, chesttypeindex);

            var RearRight = ptdChests + "\\" + type + "\\" + type + _chest_Rear_Right +
                            imgExt;


            if (chestInfo.ToUpper() == none.ToUpper() || chestInfo == "")
            {
                ShowImageClear(pBxChestRearRight);
                ShowImageClear(pBxChestContentsRearRight);
            }
            else
            {
                //SHOW CHEST
                ShowImage(pBxChestRearRight, GetImg(RearRight));
                {
                    // show the contents of the chest for this chest
                    System.Drawing.Image chstContntsImgRar_R;

                    if (chestInfo.ToUpper() == empty.ToUpper())
                    {
                        chstContntsImgRar_R = Challenge_Maze.Properties.Resources.clear;
                    }
                    else
                    {
                        chstContntsImgRar_R = GetImg(ptdChestContents
                            + "\\" + chestInfo + "\\" + chestInfo + _rear_Right + imgExt);
                    }

                    ShowImage(pBxChestContentsRearRight, chstContntsImgRar_R);
                }
            }
        }

        void SetChestFrontRight(string chestInfo, string directional, string pttRoom)
        {
            // get chest room type 
            var chesttypeindex = GetInt_ChestTypeIndex(directional);

            //get the number stored for the room type
            var type = Get1D(pttRoom, chesttypeindex);

            var FrontRight = ptdChests + "\\" + type + "\\" + type + _chest_Front_Right +
                             imgExt;


            if (chestInfo.ToUpper() == none.ToUpper() || chestInfo == "")
            {
                ShowImageClear(pBxChestFrontRight);
                ShowImageClear(pBxChestContentsFrontRight);
            }
            else
            {
                //SHOW CHEST
                ShowImage(pBxChestFrontRight, GetImg(FrontRight));
                {
                    // show the contents of the chest for this chest
                    System.Drawing.Image chstContntsImgFrnt_R;

                    if (chestInfo.ToUpper() == empty.ToUpper())
                    {
                        chstContntsImgFrnt_R = Challenge_Maze.Properties.Resources.clear;
                    }
                    else
                    {
                        chstContntsImgFrnt_R = GetImg(ptdChestContents
                            + "\\" + chestInfo + "\\" + chestInfo + _front_Right + imgExt);
                    }

                    ShowImage(pBxChestContentsFrontRight, chstContntsImgFrnt_R);
                }
            }
        }

        void SetChestFrontLeft(string chestInfo, string directional, string pttRoom)
        {
            // get chest room type 
            var chesttypeindex = GetInt_ChestTypeIndex(directional);

            //get the number stored for the room type
            var type = Get1D(pttRoom, chesttypeindex);

            var FrontLeft = ptdChests + "\\" + type + "\\" + type + _chest_Front_Left +
                            imgExt;


            if (chestInfo.ToUpper() == none.ToUpper() || chestInfo == "")
            {
                ShowImageClear(pBxChestFrontLeft);
                ShowImageClear(pBxChestContentsFrontLeft);
            }
            else
            {
                //SHOW CHEST
                ShowImage(pBxChestFrontLeft, GetImg(FrontLeft));
                {
                    // show the contents of the chest for this chest
                    System.Drawing.Image chstContntsImgFrnt_L;

                    if (chestInfo.ToUpper() == empty.ToUpper())
                    {
                        chstContntsImgFrnt_L = Challenge_Maze.Properties.Resources.clear;
                    }
                    else
                    {
                        chstContntsImgFrnt_L = GetImg(ptdChestContents
                            + "\\" + chestInfo + "\\" + chestInfo + _front_Left + imgExt);
                    }

                    ShowImage(pBxChestContentsFrontLeft, chstContntsImgFrnt_L);
                }
            }
        }


        #endregion

        #endregion


    }
}
