/*
 * Writes the player and admin logs and shows error messages. WriteToPlayerLog appends a line to
 * the player log and its temporary copy and then to the admin log through WriteToPlayerLogAdmin,
 * trimming each file from its oldest line. ErrMessageBox builds its text with GetStr_ErrMsg, shows
 * it and then passes it to ErrLog. Error lists are object pairs of text and a flag that adds a
 * blank line after that text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;


namespace Challenge_Maze
{
    public partial class Form1 : Form
    {
        // ========================= //
        // LOGGING & ERR MESSAGES    //
        // ========================= //




        private void WriteToPlayerLogChallenge(string answerStatus)
        {
            WriteToPlayerLog_Header();
            WriteToPlayerLog("\tCHALLENGE: " + globalChallenge.Replace(newline, " "));

            string poss = "";
            bool firstAnswerFound = false;

            // For word challenges, entries are copied until the first one containing "ANS_1",
            // which is relabeled, and later entries are dropped: ["Hint", "ANS_1: cat", "ANS_2:
            // dog"] gives "Hint" and "Possible ANS_1: cat", each followed by bar2. For number
            // challenges every entry is kept and answer is added.
            foreach (string answerLog in globalAnswer)
            {
                if (globalChallengeType == number)
                {
                    poss = poss + answerLog + bar2;
                }
                if (globalChallengeType == word)
                {
                    if (!firstAnswerFound)
                    {
                        if (answerLog.Contains("ANS_1"))
                        {
                            firstAnswerFound = true;
                            poss = poss + answerLog.Replace("ANS_1", "Possible ANS_1") + bar2;
                        }

                        if (!firstAnswerFound)
                        {
                            poss = poss + answerLog + bar2;
                        }
                    }
                }
            }

            if (globalChallengeType == number)
            {
                poss = poss + "Possible Ans: " + answer.ToString(CultureInfo.InvariantCulture) + bar2;
            }

            // Any status other than right or wrong is logged as the challenge being presented,
            // with no player answer.
            if (answerStatus == right)
            {
                poss = "\t" + poss + "Player's Ans: " + GetStr_InputText() + " || Challenge Solved";
            }
            else
            {
                if (answerStatus == wrong)
                {
                    poss = "\t" + poss + "Player's Ans: " + GetStr_InputText() + " || Challenge Attempted";
                }
                else
                {
                    poss = "\t" + poss + "Challenge Presented";
                }
            }

            WriteToPlayerLog(poss);
            WriteToPlayerLog("");
        }




        private void WriteToPlayerLog_Header()
        {
            WriteToPlayerLog(
                        Time.StampFormattedForFilename() + dashSpace + Get1D(pttGameId, 1) + dashSpace + globalMazeType + " - Name: " + Get1D(GetStr_PttPlayer(), idpName)
                        );
        }








        //Called from WriteToPlayerLog_Header() and WriteToPlayerLogChallenge()
        private static void WriteToPlayerLog(string line)
        {
            // Trimming runs after the line is added, so a cap of N keeps the newest N lines.
            List<string> entireLogLines = ReadFileAllLines(pttPlayerLog).ToList();

            entireLogLines.Add(line);
            while (entireLogLines.Count > numOfLinesForLogFiles)
            {
                entireLogLines.RemoveAt(0);
            }
            WriteFileAllLines(pttPlayerLog, entireLogLines.ToArray());

            // The temporary log gets the same line and the same cap as the main player log.
            List<string> entireLogLinesTemp = ReadFileAllLines(pttPlayerLogTemp).ToList();

            entireLogLinesTemp.Add(line);
            while (entireLogLinesTemp.Count > numOfLinesForLogFiles)
            {
                entireLogLinesTemp.RemoveAt(0);
            }
            WriteFileAllLines(pttPlayerLogTemp, entireLogLinesTemp.ToArray());

            // Player Log to be used for all players, not just the single player
            WriteToPlayerLogAdmin(line);
        }



        private void WriteToPlayerLog_HeaderAtTitleScreen()
        {
            // At the title screen the timestamp goes only to the admin log.
            WriteToPlayerLogAdmin(Time.StampFormattedForFilename());
        }




        //Called from WriteToPlayerLog(string line)
        private static void WriteToPlayerLogAdmin(string line)
        {
            List<string> entireLogLines = ReadFileAllLines(pttPlayerLogAdmin).ToList();

            entireLogLines.Add(line);
            while (entireLogLines.Count > numOfLinesForLogFilesAdmin)
            {
                entireLogLines.RemoveAt(0);
            }
            WriteFileAllLines(pttPlayerLogAdmin, entireLogLines.ToArray());
        }



        private static void ErrMessageBox(List<object[]> errMsgLst, bool showMazeCreatorInfo)
        {
            string errTxt = GetStr_ErrMsg(errMsgLst, showMazeCreatorInfo);

            // MessageBox.Show blocks until the box is closed, so the error is logged only after
            // the player dismisses it.
            MessageBox.Show(errTxt);
            
            ErrLog(errTxt);
        }







        //Called from ErrMessageBox(List<object[]> errMsgLst, bool showMazeCreatorInfo)
        private static string GetStr_ErrMsg(List<object[]> errMsgLst, bool showContactInfo)
        {
            string errTxt = "";
            int currLineNum = 1;

            // Every line but the last ends with one newline, or two when its flag is true, and the
            // last gets none: [(A,true),(B,false),(C,false)] gives "A", blank line, "B", "C".
            foreach (object[] line in errMsgLst)
            {
                if (Convert.ToBoolean(line[1]) && errMsgLst.Count > currLineNum)
                {
                    errTxt = errTxt + line[0] + Environment.NewLine + Environment.NewLine;
                }
                else if (!Convert.ToBoolean(line[1]) && errMsgLst.Count > currLineNum)
                {
                    errTxt = errTxt + line[0] + Environment.NewLine;
                }
                else
                {
                    errTxt = errTxt + line[0];
                }

                currLineNum++;
            }

            // After the title screen the maze-maker contact is added, or a not-loaded notice when
            // it is null; at the title screen the administrator contact is added instead, or its
            // own notice.
            if (showContactInfo)
            {
                if (!isTitleScreen && errContactMazeMaker != null)
                {
                    errTxt = errTxt + Environment.NewLine + Environment.NewLine + errContactMazeMaker;
                }
                else
                {
                    if (isTitleScreen)
                    {
                        //No Contact Info Available at Title Screen
                    }
                    else
                    {
                        errTxt = errTxt + Environment.NewLine + Environment.NewLine + "Maze Maker Contact Info Has Not Loaded Yet.";
                    }
                }

                if (isTitleScreen)
                {
                    if (errContactAdmin != null)
                    {
                        errTxt = errTxt + Environment.NewLine + Environment.NewLine + errContactAdmin;
                    }
                    else
                    {
                        errTxt = errTxt + Environment.NewLine + Environment.NewLine + "Administrator Contact Info Has Not Loaded Yet.";
                    }
                }
            }

            return errTxt;
        }
    }
}
