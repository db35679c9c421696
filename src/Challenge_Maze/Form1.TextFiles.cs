/*
 * Builds the program's path strings from fixed folder names, loads position numbers from the
 * definition files, and gives the form whole-file reads and writes. Each Init...Idx method reads
 * numbers from one definition file at positions 2, 5, 8 and onward in steps of three, and keeps
 * them in static fields. InitGeneralDefaults and InitMazeGeneralIdx then use such a number to pick
 * the value's position in the matching settings file, so a settings file's layout is set by its
 * definition file. Path assignments must run before the methods that read through those paths.
 * Write1D rewrites whole files through ReadFileAllLines and WriteFileAllLines, which retry locked
 * files and end the program with an error box when a file stays locked or cannot be read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace Challenge_Maze
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every path is relative to the working directory and starts at the Data folder, with
        /// backslash separators. Each string copies the value of the earlier one at the moment it
        /// is built, so ptdData, ptdData_Environment and ptdSys must be assigned in this order
        /// before the paths that use them.
        /// </summary>
        private static void InitRootPaths()
        {
            //Establish directory path locations
            ptdData = "Data";
            ptdData_Environment = ptdData + "\\,env";
            ptdSys = ptdData_Environment + "\\sys";
            pttGeneral = ptdData_Environment + "\\General Program Defaults.txt";

            pttLayout = ptdData_Environment + "\\General Layout And Font.txt";

            // programOnlyFiles is read here and by the two log paths below, so it must already
            // hold its value when this method runs.
            pttDefaultPlayer = ptdSys + "\\" + programOnlyFiles + "\\_Player.txt";

            // All definition files sit in sys_def, and the Init...Idx methods read their positions
            // from these paths, so InitRootPaths has to run before any of them.
            pttChallengerDefinition = ptdSys + "\\sys_def\\General Challenger Definition.txt";
            pttLayoutDefinition = ptdSys + "\\sys_def\\General Layout And Font Definition.txt";
            pttGeneralDefinition = ptdSys + "\\sys_def\\General Program Defaults Definition.txt";
            pttRoomDefinition = ptdSys + "\\sys_def\\General Room Definition.txt";
            pttMazeGeneralDefinition = ptdSys + "\\sys_def\\Single Maze Defaults Definition.txt";
            pttFinishStartDefinition = ptdSys + "\\sys_def\\Single Maze Finish And Start Definition.txt";
            pttScoringDefinition = ptdSys + "\\sys_def\\Single Maze Scoring And Solving Definition.txt";

            pttErrLogAdmin = ptdSys + "\\" + programOnlyFiles + "\\_General Error Log.txt";
            pttPlayerLogAdmin = ptdSys + "\\" + programOnlyFiles + "\\_General Player Log.txt";
        }
        /// <summary>
        /// This method will call the User Defaults and read into variables from it.
        /// </summary>
        private static void InitGeneralDefaults()
        {
            // Each setting takes two steps: the definition file gives a position, and that
            // position selects the value in the general defaults file. For example, if position 2
            // of the definition held 7, errContactAdmin would come from position 7 of General
            // Program Defaults.
            idgErrContactAdminInfo = Get1DInt(pttGeneralDefinition, 2);
            errContactAdmin = Get1D(pttGeneral, idgErrContactAdminInfo);
            idgSndExt = Get1DInt(pttGeneralDefinition, 5);
            idgImgExt = Get1DInt(pttGeneralDefinition, 8);
            idgLengthOfTextFileName = Get1DInt(pttGeneralDefinition, 11);
            idgTmeGeneral = Get1DInt(pttGeneralDefinition, 14);
            idgTitleForeground = Get1DInt(pttGeneralDefinition, 17);
            idgTitleSound = Get1DInt(pttGeneralDefinition, 20);
            idgNumOfLinesForLogFiles = Get1DInt(pttGeneralDefinition, 23);
            idgnumOfLinesForLogFilesAdmin = Get1DInt(pttGeneralDefinition, 26);
            idgMSecsToTryAccessing = Get1DInt(pttGeneralDefinition, 29);
            sndExt = Get1D(pttGeneral, idgSndExt);
            imgExt = Get1D(pttGeneral, idgImgExt);
            lengthOfNumForTxt = Get1DInt(pttGeneral, idgLengthOfTextFileName);
            // millisecondsToTryAccessing is the retry limit of ReadFileAllLines and
            // WriteFileAllLines, so file access made before this assignment runs with whatever
            // value the field held before.
            millisecondsToTryAccessing = Get1DInt(pttGeneral, idgMSecsToTryAccessing);
            numOfLinesForLogFiles = Get1DInt32(pttGeneral, idgNumOfLinesForLogFiles);
            numOfLinesForLogFilesAdmin = Get1DInt32(pttGeneral, idgnumOfLinesForLogFilesAdmin);
        }
        /// <summary>
        /// Loads only where each room field sits: 56 positions, 2 through 167, read from the room
        /// definition. No room file is opened here.
        /// </summary>
        private static void InitRoomIdx()
        {
            idrRoomType = Get1DInt(pttRoomDefinition, 2);
            idrNorth = Get1DInt(pttRoomDefinition, 5);
            idrNorthAdjoined = Get1DInt(pttRoomDefinition, 8);
            idrEast = Get1DInt(pttRoomDefinition, 11);
            idrEastAdjoined = Get1DInt(pttRoomDefinition, 14);
            idrSouth = Get1DInt(pttRoomDefinition, 17);
            idrSouthAdjoined = Get1DInt(pttRoomDefinition, 20);
            idrWest = Get1DInt(pttRoomDefinition, 23);
            idrWestAdjoined = Get1DInt(pttRoomDefinition, 26);
            idrChallengeType = Get1DInt(pttRoomDefinition, 29);
            idrChallenger = Get1DInt(pttRoomDefinition, 32);
            idrText = Get1DInt(pttRoomDefinition, 35);
            idrWordAnswer = Get1DInt(pttRoomDefinition, 38);
            idrNumbers = Get1DInt(pttRoomDefinition, 41);
            idrNumsChallengeFactor = Get1DInt(pttRoomDefinition, 44);
            idrFormula = Get1DInt(pttRoomDefinition, 47);
            idrSceneChallengeIntro = Get1DInt(pttRoomDefinition, 50);
            idrSceneChallengeWrong = Get1DInt(pttRoomDefinition, 53);
            idrSceneChallengeRight = Get1DInt(pttRoomDefinition, 56);
            idrChallengeStatus = Get1DInt(pttRoomDefinition, 59);
            idrChallengePoints = Get1DInt(pttRoomDefinition, 62);
            idrPointsRoom = Get1DInt(pttRoomDefinition, 65);
            idrVisitedStatus = Get1DInt(pttRoomDefinition, 68);
            idrFoundSound = Get1DInt(pttRoomDefinition, 71);
            idrTmeFoundSound = Get1DInt(pttRoomDefinition, 74);
            idrCutScene = Get1DInt(pttRoomDefinition, 77);
            idrCutSceneStatus = Get1DInt(pttRoomDefinition, 80);
            idrLightingType = Get1DInt(pttRoomDefinition, 83);
            idrDeco1North = Get1DInt(pttRoomDefinition, 86);
            idrDeco1East = Get1DInt(pttRoomDefinition, 89);
            idrDeco1South = Get1DInt(pttRoomDefinition, 92);
            idrDeco1West = Get1DInt(pttRoomDefinition, 95);
            idrDeco2North = Get1DInt(pttRoomDefinition, 98);
            idrDeco2East = Get1DInt(pttRoomDefinition, 101);
            idrDeco2South = Get1DInt(pttRoomDefinition, 104);
            idrDeco2West = Get1DInt(pttRoomDefinition, 107);
            idrDecoToAdd = Get1DInt(pttRoomDefinition, 110);
            idrDecoToAddCardinals = Get1DInt(pttRoomDefinition, 113);
            idrChestContentsNorth = Get1DInt(pttRoomDefinition, 116);
            idrChestContentsEast = Get1DInt(pttRoomDefinition, 119);
            idrChestContentsSouth = Get1DInt(pttRoomDefinition, 122);
            idrChestContentsWest = Get1DInt(pttRoomDefinition, 125);
            idrChestTypeNorth = Get1DInt(pttRoomDefinition, 128);
            idrChestTypeEast = Get1DInt(pttRoomDefinition, 131);
            idrChestTypeSouth = Get1DInt(pttRoomDefinition, 134);
            idrChestTypeWest = Get1DInt(pttRoomDefinition, 137);
            idrpassageTypeNorth = Get1DInt(pttRoomDefinition, 140);
            idrpassageTypeEast = Get1DInt(pttRoomDefinition, 143);
            idrpassageTypeSouth = Get1DInt(pttRoomDefinition, 146);
            idrpassageTypeWest = Get1DInt(pttRoomDefinition, 149);
            idrSecretStatus = Get1DInt(pttRoomDefinition, 152);
            idrSecretName = Get1DInt(pttRoomDefinition, 155);
            idrSctPassagesToAdd = Get1DInt(pttRoomDefinition, 158);
            idrSctCutscene = Get1DInt(pttRoomDefinition, 161);
            idrSctThatUnlocks = Get1DInt(pttRoomDefinition, 164);
            idrWebPageURL = Get1DInt(pttRoomDefinition, 167);
        }
        /// <summary>
        /// Uses the same pattern on the layout definition: 33 positions from 2 to 98, with the
        /// button and label entries first and the shared control, spacing and width entries after
        /// them.
        /// </summary>
        private static void InitLayoutIdx()
        {
            idlTitleButtonNewGame = Get1DInt(pttLayoutDefinition, 2);
            idlTitleButtonLoadGame = Get1DInt(pttLayoutDefinition, 5);
            idlBtnSolve = Get1DInt(pttLayoutDefinition, 8);
            idlBtnContinue = Get1DInt(pttLayoutDefinition, 11);
            idlBtnTurn = Get1DInt(pttLayoutDefinition, 14);
            idlBtnLoad = Get1DInt(pttLayoutDefinition, 17);
            idlBtnStart = Get1DInt(pttLayoutDefinition, 20);
            idlBtnSave = Get1DInt(pttLayoutDefinition, 23);
            idlBtnEndGame = Get1DInt(pttLayoutDefinition, 26);
            idlBtnSave1st = Get1DInt(pttLayoutDefinition, 29);
            idlBtnEndGameNow = Get1DInt(pttLayoutDefinition, 32);
            idlLblSave = Get1DInt(pttLayoutDefinition, 35);
            idlLblGameEnd = Get1DInt(pttLayoutDefinition, 38);
            idlLblSave1st = Get1DInt(pttLayoutDefinition, 41);
            idlLblGameEndNow = Get1DInt(pttLayoutDefinition, 44);
            idlLblPrefixCurrentPlayer = Get1DInt(pttLayoutDefinition, 47);
            idlLblSaveGame = Get1DInt(pttLayoutDefinition, 50);
            idlLblPrefixName = Get1DInt(pttLayoutDefinition, 53);
            idlLblChallenge = Get1DInt(pttLayoutDefinition, 56);
            idlLblMazeType = Get1DInt(pttLayoutDefinition, 59);

            idlpasswordChar = Get1DInt(pttLayoutDefinition, 62);
            idlLblTurnTextSeparator = Get1DInt(pttLayoutDefinition, 65);
            idlLbl = Get1DInt(pttLayoutDefinition, 68);
            idlBox = Get1DInt(pttLayoutDefinition, 71);
            idlBtn = Get1DInt(pttLayoutDefinition, 74);
            idlGrp = Get1DInt(pttLayoutDefinition, 77);
            idlBtnPadding = Get1DInt(pttLayoutDefinition, 80);
            idlBoxNameWidth = Get1DInt(pttLayoutDefinition, 83);
            idlBoxChallengeWidth = Get1DInt(pttLayoutDefinition, 86);
            idlBoxMazeTypeWidth = Get1DInt(pttLayoutDefinition, 89);
            idlBoxPassWidth = Get1DInt(pttLayoutDefinition, 92);
            idlHSpace = Get1DInt(pttLayoutDefinition, 95);
            idlVSpace = Get1DInt(pttLayoutDefinition, 98);
        }
        /// <summary>
        /// Reads 16 positions, 2 through 47, from the challenger definition and opens no other
        /// file.
        /// </summary>
        private static void InitChallengerIdx()
        {
            idcIntroChalkboard = Get1DInt(pttChallengerDefinition, 2);
            idcTmeIntroChalkboard = Get1DInt(pttChallengerDefinition, 5);
            idcTmeIntroSound = Get1DInt(pttChallengerDefinition, 8);
            idcTmeIntroAnimation = Get1DInt(pttChallengerDefinition, 11);
            idcWrongAnswerChalkboard = Get1DInt(pttChallengerDefinition, 14);
            idcTmeWrongAnswerChalkboard = Get1DInt(pttChallengerDefinition, 17);
            idcTmeWrongAnswerSound = Get1DInt(pttChallengerDefinition, 20);
            idcTmeWrongAnswerAnimation = Get1DInt(pttChallengerDefinition, 23);
            idcRightAnswerChalkboard = Get1DInt(pttChallengerDefinition, 26);
            idcTmeRightAnswerChalkboard = Get1DInt(pttChallengerDefinition, 29);
            idcTmeRightAnswerSound = Get1DInt(pttChallengerDefinition, 32);
            idcTmeRightAnswerAnimation = Get1DInt(pttChallengerDefinition, 35);
            idcSceneIntro = Get1DInt(pttChallengerDefinition, 38);
            idcSceneMoveAround = Get1DInt(pttChallengerDefinition, 41);
            idcSceneWrong = Get1DInt(pttChallengerDefinition, 44);
            idcSceneRight = Get1DInt(pttChallengerDefinition, 47);
        }
        /// <summary>
        /// The content folders hang directly off ptdData, so InitRootPaths must run first.
        /// ptdPersistentInfo is built from ptdGameState and has to follow it. pttMultiplayer, the
        /// file WriteMultiplayerInfo writes to, also depends on programOnlyMazeFiles.
        /// </summary>
        private static void InitGameContentPaths()
        {
            ptdChallengers = ptdData + "\\Challengers";
            ptdMazes = ptdData + "\\Mazes";
            ptdSecrets = ptdData + "\\Secrets";
            ptdSaves = ptdData + "\\Saves";
            ptdPassages = ptdData + "\\Passages";
            ptdLighting = ptdData + "\\Lighting";
            ptdDecoration = ptdData + "\\Decoration";
            ptdRooms = ptdData + "\\Rooms";
            ptdGameState = ptdData + "\\Game State";
            ptdPersistentInfo = ptdGameState + "\\Persistent Info";

            pttMultiplayer = ptdPersistentInfo + "\\" + programOnlyMazeFiles + "\\_Multiplayer.txt";

            ptdChests = ptdData + "\\Chests";
            ptdChestContents = ptdChests + "\\_Contents";
        }
        /// <summary>
        /// Each settings path is assigned just before its Init method. InitMazeGeneralIdx reads a
        /// value from pttMazeGeneral, so swapping those two lines would read through an old or
        /// unset path. pttPlayerLogTemp depends on globalMazeType, so it is only correct when this
        /// runs after that field is set.
        /// </summary>
        private static void AssignCustomizationTxtPaths()
        {
            pttMazeGeneral = ptdGameState + "\\Persistent Info\\Single Maze Defaults.txt";
            InitMazeGeneralIdx();
            pttFinishStart = ptdGameState + "\\Persistent Info\\Single Maze Finish And Start.txt";
            InitFinishStartIdx();
            pttScoring = ptdGameState + "\\Persistent Info\\Single Maze Scoring And Solving.txt";
            InitScoringSolvingIdx();
            pttPlayerLog = ptdGameState + "\\Persistent Info\\" + programOnlyMazeFiles + "\\_Single Maze Player Log.txt";
            // Unlike the log path above it, this one sits under the chosen maze folder in ptdMazes
            // rather than under ptdGameState.
            pttPlayerLogTemp = ptdMazes + "\\" + globalMazeType + "\\Persistent Info\\" + programOnlyMazeFiles + "\\_Single Maze Player Log.txt";
            pttGameId = ptdGameState + "\\Persistent Info\\" + programOnlyMazeFiles + "\\_Game ID.txt";
        }
        /// <summary>
        /// Both secret paths are built from globalMazeType, so they must be assigned after that
        /// field is set and assigned again if it changes. The second file name is _secretsRecovered
        /// followed by txtExt.
        /// </summary>
        private static void AssignSecretPaths()
        {
            pttSecretsSource = ptdMazes + "\\" + globalMazeType + "\\Secrets Behavior\\Secrets.txt";
            pttSecretsRecoveredSource = ptdMazes + "\\" + globalMazeType + "\\Secrets Behavior\\" +
                _secretsRecovered + txtExt;
        }

        /// <summary>
        /// Only errContactMazeMaker is turned into a value here, from the position read just before
        /// it. The other five numbers are kept for later lookups. It reads pttMazeGeneral, so it
        /// must run after that path is assigned.
        /// </summary>
        private static void InitMazeGeneralIdx()
        {
            idmErrContactMazeMakerInfo = Get1DInt(pttMazeGeneralDefinition, 2);
            errContactMazeMaker = Get1D(pttMazeGeneral, idmErrContactMazeMakerInfo);
            idmgFontCbd = Get1DInt(pttMazeGeneralDefinition, 5);
            idmgFontCbdMath = Get1DInt(pttMazeGeneralDefinition, 8);
            idmgBoxWordInputWidth = Get1DInt(pttMazeGeneralDefinition, 11);
            idmgBoxNumInputWidth = Get1DInt(pttMazeGeneralDefinition, 14);
            idmSceneMoveAroundChallenger = Get1DInt(pttMazeGeneralDefinition, 17);
        }
        /// <summary>
        /// Reads 37 positions, 2 through 110, from the scoring definition. Each chest contents
        /// entry is followed by its points entry: contents n is at 53 + 6n and its points at 56 +
        /// 6n, so chest 1 uses 59 and 62 and chest 9 uses 107 and 110.
        /// </summary>
        private static void InitScoringSolvingIdx()
        {
            idsCbdWord_challenge__ = Get1DInt(pttScoringDefinition, 2);
            idsCbdNumber_challenge__ = Get1DInt(pttScoringDefinition, 5);
            idsSceneLessThanThat = Get1DInt(pttScoringDefinition, 8);
            idsSceneMoreThanThat = Get1DInt(pttScoringDefinition, 11);
            idsSceneNotANumber = Get1DInt(pttScoringDefinition, 14);
            idsCbdyou_found_a_new_room_ = Get1DInt(pttScoringDefinition, 17);
            idsCbdScore_ = Get1DInt(pttScoringDefinition, 20);
            idsCbd_points = Get1DInt(pttScoringDefinition, 23);
            idsCbdyou_found_a_secret_ = Get1DInt(pttScoringDefinition, 26);
            idsTmeCbdChallenge = Get1DInt(pttScoringDefinition, 29);
            idsTmeCbdErase = Get1DInt(pttScoringDefinition, 32);
            idsTmeCbdScoreFactor = Get1DInt(pttScoringDefinition, 35);
            idsTmeCbdScoreIncrementalFactor = Get1DInt(pttScoringDefinition, 38);
            idsTmeCbdPointsFactor = Get1DInt(pttScoringDefinition, 41);
            idsHigherOrLowerHint = Get1DInt(pttScoringDefinition, 44);
            idsSignificantDecimalDigits = Get1DInt(pttScoringDefinition, 47);
            idsSndCbdProblemPoints = Get1DInt(pttScoringDefinition, 50);
            idsSndCbdMathOperationPoints = Get1DInt(pttScoringDefinition, 53);
            idsCbd_chest__ = Get1DInt(pttScoringDefinition, 56);
            idsChestContents1 = Get1DInt(pttScoringDefinition, 59);
            idsChestContents1Points = Get1DInt(pttScoringDefinition, 62);
            idsChestContents2 = Get1DInt(pttScoringDefinition, 65);
            idsChestContents2Points = Get1DInt(pttScoringDefinition, 68);
            idsChestContents3 = Get1DInt(pttScoringDefinition, 71);
            idsChestContents3Points = Get1DInt(pttScoringDefinition, 74);
            idsChestContents4 = Get1DInt(pttScoringDefinition, 77);
            idsChestContents4Points = Get1DInt(pttScoringDefinition, 80);
            idsChestContents5 = Get1DInt(pttScoringDefinition, 83);
            idsChestContents5Points = Get1DInt(pttScoringDefinition, 86);
            idsChestContents6 = Get1DInt(pttScoringDefinition, 89);
            idsChestContents6Points = Get1DInt(pttScoringDefinition, 92);
            idsChestContents7 = Get1DInt(pttScoringDefinition, 95);
            idsChestContents7Points = Get1DInt(pttScoringDefinition, 98);
            idsChestContents8 = Get1DInt(pttScoringDefinition, 101);
            idsChestContents8Points = Get1DInt(pttScoringDefinition, 104);
            idsChestContents9 = Get1DInt(pttScoringDefinition, 107);
            idsChestContents9Points = Get1DInt(pttScoringDefinition, 110);
        }
        /// <summary>
        /// Reads 25 positions, 2 through 74. Each high, medium and low entry is followed by the
        /// scene position that goes with it.
        /// </summary>
        private static void InitFinishStartIdx()
        {
            idfSceneEnd = Get1DInt(pttFinishStartDefinition, 2);
            idfSceneEndPosition = Get1DInt(pttFinishStartDefinition, 5);
            idfSceneEndAllPlayers = Get1DInt(pttFinishStartDefinition, 8);
            idfPointsHigh = Get1DInt(pttFinishStartDefinition, 11);
            idfPointsHighCutscene = Get1DInt(pttFinishStartDefinition, 14);
            idfPointsMed = Get1DInt(pttFinishStartDefinition, 17);
            idfPointsMedCutscene = Get1DInt(pttFinishStartDefinition, 20);
            idfPointsLow = Get1DInt(pttFinishStartDefinition, 23);
            idfPointsLowCutscene = Get1DInt(pttFinishStartDefinition, 26);
            idfSecretTypesHigh = Get1DInt(pttFinishStartDefinition, 29);
            idfSceneSecretTypesHigh = Get1DInt(pttFinishStartDefinition, 32);
            idfSecretTypesMed = Get1DInt(pttFinishStartDefinition, 35);
            idfSceneSecretTypesMed = Get1DInt(pttFinishStartDefinition, 38);
            idfSecretTypesLow = Get1DInt(pttFinishStartDefinition, 41);
            idfSceneSecretTypesLow = Get1DInt(pttFinishStartDefinition, 44);
            idfExitHigh = Get1DInt(pttFinishStartDefinition, 47);
            idfSceneExitHigh = Get1DInt(pttFinishStartDefinition, 50);
            idfExitMed = Get1DInt(pttFinishStartDefinition, 53);
            idfSceneExitMed = Get1DInt(pttFinishStartDefinition, 56);
            idfExitLow = Get1DInt(pttFinishStartDefinition, 59);
            idfSceneExitLow = Get1DInt(pttFinishStartDefinition, 62);
            idfScenePlayerFinished = Get1DInt(pttFinishStartDefinition, 65);
            idfEntryScene = Get1DInt(pttFinishStartDefinition, 68);
            idfFoundExit = Get1DInt(pttFinishStartDefinition, 71);
            idfTmeCbdFoundExit = Get1DInt(pttFinishStartDefinition, 74);
        }

        /// <summary>
        /// Writes every line through PathForSystem and retries while the write throws an
        /// IOException that is not a missing file or folder, such as a file held open by another
        /// process. A missing file or folder, and any exception that is not an IOException, is not
        /// caught here and reaches the caller.
        /// </summary>
        private static void WriteFileAllLines(string path, string[] lines)
        {
            // This counts attempts, not milliseconds. Each failed try below the limit sleeps 5 ms,
            // so with a limit of 200, tries 0 to 200 each sleep and the failure counted as 201
            // ends the program about one second later.
            int i_accessAttempts = 0;
            bool b_accessDenied = true;
            while (b_accessDenied == true)
            {
                try
                {
                    File.WriteAllLines(PathForSystem(path), lines);
                    b_accessDenied = false;
                }
                catch (IOException e) when (!(e is FileNotFoundException || e is DirectoryNotFoundException))
                {
                    // Once the count passes the limit, the path is reported through PathTrim and
                    // the program exits with code 0, leaving the lines unwritten.
                    if (i_accessAttempts > millisecondsToTryAccessing)
                    {
                        b_accessDenied = false;
                        // Each entry pairs a text with a flag, and ErrMessageBox receives them in
                        // this order.
                        List<Object[]> objAndbNarrations = new List<Object[]>
                        {
                            new object[]{errContactWebsite, true},
                            new object[]{errTxtAttemptedWriteName, true},
                            new object[]{errFileLocked, true},
                            new object[]{PathTrim(path, "Data"), true},
                            new object[]{errFileLockedLast, true},
                            new object[]{errTxtAccessFinal, false}
                        };
                        ErrMessageBox(objAndbNarrations, true);
                        Environment.Exit(0);
                    }
                    else
                    {
                        Thread.Sleep(5);
                    }
                }
                // The counter also rises after the successful pass, which then leaves the loop.
                i_accessAttempts += 1;
            }
        }
        /// <summary>
        /// Returns every line of the file, using the same locked-file retry as WriteFileAllLines.
        /// Here a second, bare catch takes what the filter lets through, so a missing file, a
        /// missing folder or any other failure shows a missing-file box and ends the program
        /// instead of returning.
        /// </summary>
        private static string[] ReadFileAllLines(string path)
        {
            List<string> lines = new List<string>();
            int i_accessAttemptCount = 0;
            bool b_accessDenied = true;
            while (b_accessDenied == true)
            {
                try
                {
                    // File.ReadAllLines returns the whole file or throws, so the list is filled
                    // only by the single successful try and never holds part of a file.
                    lines.AddRange(File.ReadAllLines(PathForSystem(path)));
                    b_accessDenied = false;
                }
                catch (IOException e) when (!(e is FileNotFoundException || e is DirectoryNotFoundException))
                {
                    // The count is compared with millisecondsToTryAccessing, as in
                    // WriteFileAllLines, and every failure below the limit sleeps 5 ms.
                    if (i_accessAttemptCount > millisecondsToTryAccessing)
                    {
                        b_accessDenied = false;
                        List<Object[]> objAndbNarrations = new List<Object[]>
                        {
                            new object[]{errContactWebsite, true},
                            new object[]{errTxtAttemptedReadName, true},
                            new object[]{errFileLocked, true},
                            new object[]{PathTrim(path, "Data"), true},
                            new object[]{errFileLockedLast, true},
                            new object[]{errTxtAccessFinal, false}
                        };
                        ErrMessageBox(objAndbNarrations, true);
                        Environment.Exit(0);
                    }
                    else
                    {
                        Thread.Sleep(5);
                    }
                }
                catch
                {
                    // Reached for FileNotFoundException and DirectoryNotFoundException, which fail
                    // the filter above, and for any exception that is not an IOException.
                    List<Object[]> objAndbNarrations = new List<Object[]>
                        {
                            new object[]{errContactWebsite, true},
                            new object[]{errTxtFileMissingName, true},
                            new object[]{errTxtFileMissing, true},
                            new object[]{PathTrim(path, "Data"), true},
                            new object[]{errTxtFileMissingEndAlt, false}
                        };
                    ErrMessageBox(objAndbNarrations, true);
                    Environment.Exit(0);
                }
                i_accessAttemptCount += 1;
            }
            return lines.ToArray();
        }

        /// <summary>
        /// Stores the three player counters at fixed positions 2, 5 and 8 of the multiplayer file.
        /// They are formatted with the invariant culture so the text does not depend on the
        /// machine's culture. Each Write1D call reads and rewrites the whole file, so the file is
        /// rewritten three times.
        /// </summary>
        private void WriteMultiplayerInfo()
        {
            Write1D(2, currentPlayerNum.ToString(CultureInfo.InvariantCulture), pttMultiplayer);
            Write1D(5, totalPlayersNum.ToString(CultureInfo.InvariantCulture), pttMultiplayer);
            Write1D(8, numOfPlayersFinished.ToString(CultureInfo.InvariantCulture), pttMultiplayer);
        }
        /// <summary>
        /// Assigns the contents of a single line to be in a text file
        /// legend for writetofileinformation:
        ///[]a-1 = text file that will be written to.
        ///[]b-2 = single line of text that will be written to it
        /// </summary>
        /// <param name="pieceOfText"></param>
        /// <param name="ptt"></param>
        /// <param name="lineNumber"></param>
        private static void Write1D(int rowSubscript, string stringToWrite, string pttWriteTo)
        {
            // rowSubscript is 1-based, so row 2 replaces lines[1]. The array is not grown: a row
            // of 0 or below, or past the last line, throws IndexOutOfRangeException, which is not
            // caught here.
            string[] lines = ReadFileAllLines(pttWriteTo);
            lines[rowSubscript - 1] = stringToWrite;
            // The whole file is written back, so every other line stays as it was read.
            WriteFileAllLines(pttWriteTo, lines);
        }

        /// <summary>
        /// Builds a Font from one settings line, read three times: once each for the name, size and
        /// style fields at nestedFontPos, nestedFontSizePos and nestedFontWeightPos. The size and
        /// style helpers also get lineNumber and ptt.
        /// </summary>
        private Font GetFont(int lineNumber, string ptt)
        {
            return new Font(GetFont_Nested(Get1D(ptt, lineNumber), nestedFontPos),
                    GetFontSize_Nested(Get1D(ptt, lineNumber), nestedFontSizePos, lineNumber, ptt),
                    GetFontStyle_Nested(Get1D(ptt, lineNumber), nestedFontWeightPos, lineNumber, ptt));
        }

        /// <summary>
        /// Splits the line on '|' and returns the field at position, or Palatino Linotype when that
        /// field is empty.
        /// </summary>
        private string GetFont_Nested(string line, int position)
        {
            // A line of four characters or fewer is treated as having no fields. It is replaced by
            // "||||", which splits into five empty strings, so any position from 0 to 4 gets the
            // default name. A short name such as "Sym" also falls back to the default.
            if (line.Length <= 4)
            {
                line = "||||";
            }
            //Don't put | in a font name, because the line is split on it.
            if (line.Split('|')[position] == "")
            {
                return "Palatino Linotype";
            }
            else
            {
                return line.Split('|')[position];
            }
        }
    }
}
