/*
 * Runs the scoring, passage and secret events of a maze game. It reads and writes indexed text
 * entries in per-game data files through Get1D and Write1D: the current player file, room files, a
 * scoring table, per-passage-type files, a per-player secrets file and a list of recovered
 * secrets. Room finds, right answers and chest contents are each shown on the chalkboard before
 * WriteScore stores the new total, so the shown starting score is the old one. Passage scenes turn
 * a compass direction into the wall the player sees. Recovering a secret appends its name to the
 * recovered list, and then checks whether every secret of that type, and then every secret of
 * every type, has been recovered to add reward passages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Challenge_Maze
{
	public partial class Form1
    {

        // Methods


        private void SceneChest_TypeTotal(int chestContentTypeAmt, int chestContentsPoints)
        {
            // Shows the running-total line for a scoring event but does not change the stored
            // score. Callers that award points call WriteScore afterwards. The text reads the
            // current score through GetInt32_Score, so if the write came first the new total would
            // appear as the starting value.
            PlaySoundEntry(
                startDelayInMilliseconds_: 0,
                pathI: ptdData + @"\" + Get1D(pttI: pttScoring, idx: idsSndCbdMathOperationPoints),
                fileName: Get1D(pttI: pttScoring, idx: idsSndCbdMathOperationPoints));

            // The chalkboard hold time is read from the scoring file through the time-factored
            // getter, so a scaling step may apply before it reaches Chalkboard.
            double holdTimeInMilliseconds = Get1DTimeFactored(pttI: pttScoring, idsTmeCbdScoreFactor);

            // The text is score, plus the added points, equals the sum. For example, a score of
            // 1200 with 250 points per item and 2 items shows 1200, 500 and 1700, each passed
            // through AddCommas. Invariant culture keeps the digits the same on every system
            // locale.
            Chalkboard(
                timeInMilliseconds_: holdTimeInMilliseconds, 
                text: Get1D(pttI: pttScoring, idsCbdScore_) +
                                AddCommas(GetInt32_Score().ToString(
                                    provider: System.Globalization.CultureInfo.InvariantCulture)) +
                                plus +
                                AddCommas(Convert.ToString(value: chestContentsPoints * chestContentTypeAmt,
                                    provider: System.Globalization.CultureInfo.InvariantCulture)) +
                                equals +
                                AddCommas(Convert.ToString(value: GetInt32_Score() + chestContentsPoints * chestContentTypeAmt, 
                                    provider: System.Globalization.CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Blanks the picture of one emptied chest by turning its compass spot into a screen
        /// position relative to the player's facing. The chest on the facing side is rear-left, the
        /// next one clockwise is rear-right, the opposite one is front-right and the
        /// counter-clockwise one is front-left. For example, a player facing east who empties the
        /// south chest clears the rear-right picture.
        /// </summary>
        private void ClearChestContents(string chestSpot)
        {
            // All direction comparisons ignore case. If the facing or the spot matches none of the
            // four directions, no picture is cleared.
            string playerDir = Get1D(pttI: GetStr_PttPlayer(), idx: idpDirection);

            if (playerDir.ToUpper() == north.ToUpper() &&
                chestSpot.ToUpper() == north.ToUpper())
            {
                ShowImageClear(pBxChestContentsRearLeft);
            }
            if (playerDir.ToUpper() == north.ToUpper() &&
                chestSpot.ToUpper() == east.ToUpper())
            {
                ShowImageClear(pBxChestContentsRearRight);
            }
            if (playerDir.ToUpper() == north.ToUpper() &&
                chestSpot.ToUpper() == south.ToUpper())
            {
                ShowImageClear(pBxChestContentsFrontRight);
            }
            if (playerDir.ToUpper() == north.ToUpper() &&
                chestSpot.ToUpper() == west.ToUpper())
            {
                ShowImageClear(pBxChestContentsFrontLeft);
            }

            if (playerDir.ToUpper() == east.ToUpper() &&
                chestSpot.ToUpper() == north.ToUpper())
            {
                ShowImageClear(pBxChestContentsFrontLeft);
            }
            if (playerDir.ToUpper() == east.ToUpper() &&
                chestSpot.ToUpper() == east.ToUpper())
            {
                ShowImageClear(pBxChestContentsRearLeft);
            }
            if (playerDir.ToUpper() == east.ToUpper() &&
                chestSpot.ToUpper() == south.ToUpper())
            {
                ShowImageClear(pBxChestContentsRearRight);
            }
            if (playerDir.ToUpper() == east.ToUpper() &&
                chestSpot.ToUpper() == west.ToUpper())
            {
                ShowImageClear(pBxChestContentsFrontRight);
            }

            if (playerDir.ToUpper() == south.ToUpper() &&
                chestSpot.ToUpper() == north.ToUpper())
            {
                ShowImageClear(pBxChestContentsFrontRight);
            }
            if (playerDir.ToUpper() == south.ToUpper() &&
                chestSpot.ToUpper() == east.ToUpper())
            {
                ShowImageClear(pBxChestContentsFrontLeft);
            }
            if (playerDir.ToUpper() == south.ToUpper() &&
                chestSpot.ToUpper() == south.ToUpper())
            {
                ShowImageClear(pBxChestContentsRearLeft);
            }
            if (playerDir.ToUpper() == south.ToUpper() &&
                chestSpot.ToUpper() == west.ToUpper())
            {
                ShowImageClear(pBxChestContentsRearRight);
            }

            if (playerDir.ToUpper() == west.ToUpper() &&
                chestSpot.ToUpper() == north.ToUpper())
            {
                ShowImageClear(pBxChestContentsRearRight);
            }
            if (playerDir.ToUpper() == west.ToUpper() &&
                chestSpot.ToUpper() == east.ToUpper())
            {
                ShowImageClear(pBxChestContentsFrontRight);
            }
            if (playerDir.ToUpper() == west.ToUpper() &&
                chestSpot.ToUpper() == south.ToUpper())
            {
                ShowImageClear(pBxChestContentsFrontLeft);
            }
            if (playerDir.ToUpper() == west.ToUpper() &&
                chestSpot.ToUpper() == west.ToUpper())
            {
                ShowImageClear(pBxChestContentsRearLeft);
            }
        }

        /// <summary>
        /// Adds points to the score stored in the given player file and writes the result back as
        /// invariant-culture text. This method only stores the score; any chalkboard display has to
        /// happen before it is called.
        /// </summary>
        private static void WriteScore(string pttPlayer, int points)
        {
            double dblScore = Convert.ToDouble(Get1D(pttI: pttPlayer, idx: idpScore));

            // Convert.ToInt32 on a double rounds to the nearest whole number, with ties going to
            // even, and throws OverflowException if the result is outside the Int32 range.
            int intScoreWP = Convert.ToInt32(Calc.Addition(mainVal: dblScore, factor: points));

            Write1D(rowSubscript: idpScore,
                stringToWrite: intScoreWP.ToString(provider: System.Globalization.CultureInfo.InvariantCulture),
                pttWriteTo: pttPlayer);
        }

        /// <summary>
        /// Reads the current player's stored score as an Int32. It is the value shown as the
        /// starting score on the chalkboard.
        /// </summary>
        private static int GetInt32_Score()
        {
            return Get1DInt32(GetStr_PttPlayer(), idpScore);
        }

        /// <summary>
        /// Reads the points value stored in the current room's file for discovering that room.
        /// </summary>
        private int GetInt_RoomPoints()
        {
            return Get1DInt(pttI: GetStr_PttRoom(), idx: idrPointsRoom);
        }

        /// <summary>
        /// Displays the room-discovery award: a headline from the scoring file, then the
        /// running-total line. The chalkboard style is switched to math mode before the display and
        /// restored to normal after it.
        /// </summary>
        private void Chalkboard_RoomPoints()
        {
            ChalkboardAppearanceMathOperations();

            Chalkboard(
                timeInMilliseconds_: Get1DTimeFactored(pttI: pttScoring, idx: idsTmeCbdScoreFactor),
                text: Get1D(pttI: pttScoring, idx: idsCbdyou_found_a_new_room_));

            // An amount of 1 adds the room's points once, so with a score of 900 and 150 room
            // points the line shows 900, 150 and 1050.
            SceneChest_TypeTotal(1, GetInt_RoomPoints());

            ChalkboardAppearanceNormal();
        }

        /// <summary>
        /// Awards the current room's challenge points. It plays the problem-points sound, shows the
        /// total in math style and then stores the new score.
        /// </summary>
        private void RightAnswerPoints()
        {
            int challengePoints = Get1DInt(pttI: GetStr_PttRoom(), idx: idrChallengePoints);

            PlaySoundEntry(
                startDelayInMilliseconds_: 0,
                pathI: ptdData + @"\" + Get1D(pttI: pttScoring, idx: idsSndCbdProblemPoints),
                fileName: Get1D(pttI: pttScoring, idx: idsSndCbdProblemPoints));

            ChalkboardAppearanceMathOperations();
            SceneChest_TypeTotal(1, challengePoints);
            ChalkboardAppearanceNormal();

            // The write comes last so that SceneChest_TypeTotal shows the pre-award score as its
            // starting value.
            WriteScore(pttPlayer: GetStr_PttPlayer(), points: challengePoints);
        }

        /// <summary>
        /// Scores and empties every chest in the current room. The scoring file defines nine
        /// content kinds, each a pair of name entry and points entry. For each kind found in the
        /// room, the award is the points multiplied by the number of the room's four chests holding
        /// it. Each matching chest is then cleared on screen and marked empty in the room file.
        /// </summary>
        private void EmptyAllChests()
        {
            string pttRoom = GetStr_PttRoom();
            string[] cardinals = { north, east, south, west };
            int[] ndxChests = { idrChestContentsNorth, idrChestContentsEast, idrChestContentsSouth, idrChestContentsWest };
            // Each row pairs the scoring-file index of a content name with the index of its
            // points, so column 0 is read as text and column 1 as an integer.
            int[,] ndxContents = {
                { idsChestContents1, idsChestContents1Points }, { idsChestContents2, idsChestContents2Points },
                { idsChestContents3, idsChestContents3Points }, { idsChestContents4, idsChestContents4Points },
                { idsChestContents5, idsChestContents5Points }, { idsChestContents6, idsChestContents6Points },
                { idsChestContents7, idsChestContents7Points }, { idsChestContents8, idsChestContents8Points },
                { idsChestContents9, idsChestContents9Points } };

            // Kinds are handled in table order, so when a room holds several kinds their
            // chalkboard scenes and score writes happen one kind after another.
            for (int k = 0; k < ndxContents.GetLength(0); k++)
            {
                string contents = Get1D(pttI: pttScoring, idx: ndxContents[k, 0]);

                // An empty chest, or no chest, holds nothing to score.
                if (contents == "" || contents.ToUpper() == empty.ToUpper() || contents.ToUpper() == none.ToUpper())
                {
                    continue;
                }

                // Counts the chests whose stored contents match this kind, ignoring case. For
                // example, if the north and west chests hold the kind and the others do not, the
                // count is 2.
                int chestContentTypeAmt = ndxChests.Count(ndx => Get1D(pttI: pttRoom, idx: ndx).ToUpper() == contents.ToUpper());

                // A kind found in no chest adds no points and shows no scene.
                if (chestContentTypeAmt > 0)
                {
                    int chestContentsPoints = Get1DInt(pttI: pttScoring, idx: ndxContents[k, 1]);

                    ChalkboardAppearanceMathOperations();
                    Chalkboard(
                        timeInMilliseconds_: Get1DTimeFactored(pttI: pttScoring, idx: idsTmeCbdScoreFactor),
                        text: Get1D(pttI: pttScoring, idx: idsCbd_chest__) + contents);
                    SceneChest_TypeTotal(chestContentTypeAmt, chestContentsPoints);
                    ChalkboardAppearanceNormal();

                    // With a count of 2 and 300 points per item, 600 is added after the chalkboard
                    // has shown the old total plus 600.
                    WriteScore(pttPlayer: GetStr_PttPlayer(), points: chestContentTypeAmt * chestContentsPoints);

                    // Only chests holding the current kind are cleared. Writing the empty marker
                    // means later kinds cannot match them, because an empty name is skipped by the
                    // check at the top of the loop.
                    for (int c = 0; c < cardinals.Length; c++)
                    {
                        if (Get1D(pttI: pttRoom, idx: ndxChests[c]).ToUpper() == contents.ToUpper())
                        {
                            ClearChestContents(cardinals[c]);
                            Write1D(rowSubscript: ndxChests[c], stringToWrite: empty, pttWriteTo: pttRoom);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Awards room-discovery points the first time the player stands in a room. A visited
        /// status of no, in any case, or an empty status counts as not yet visited.
        /// </summary>
        private void CheckIfFoundRoom(string pttRoom, string pttPlayer)
        {
            // The in-room flag is compared with the exact text "1"; any other value skips the
            // whole award.
            if (Get1D(pttI: pttPlayer, idx: currentIsInRoom) == "1")
            {
                if (Get1D(pttI: pttRoom, idx: idrVisitedStatus).ToUpper() == no.ToUpper() ||
                    Get1D(pttI: pttRoom, idx: idrVisitedStatus) == "")
                {
                    // SolveOff runs before the found sound and the points display start.
                    SolveOff();

                    // The sound start delay, the sound path and the file name all come from the
                    // room file, with the path built under the data folder.
                    PlaySoundEntry(
                        startDelayInMilliseconds_: Get1DTimeFactored(
                            pttI: pttRoom, 
                            idx: idrTmeFoundSound), 
                        pathI: ptdData + @"\" + Get1D(
                            pttI: pttRoom, 
                            idx: idrFoundSound), 
                        fileName: Get1D(
                            pttI: pttRoom, 
                            idx: idrFoundSound));

                    Chalkboard_RoomPoints();

                    // The points are stored after Chalkboard_RoomPoints has shown them, so the
                    // display starts from the old score.
                    WriteScore(pttPlayer: pttPlayer, points: GetInt_RoomPoints());

                    // Setting the status to yes makes the visited check fail on later calls, so
                    // the points are awarded only once per room.
                    Write1D(
                        rowSubscript: idrVisitedStatus, 
                        stringToWrite: yes, 
                        pttWriteTo: pttRoom);

                    ChalkboardClear();
                }
            }
        }

        /// <summary>
        /// Plays an animation on the picture box for one visible wall. Frames are loaded from the
        /// folder passages\passageType\animType\animType followed by a space and the wall name. For
        /// example, type T, animation A and wall W give the folder T\A\A W under the passages root.
        /// </summary>
        private void ShowAnimPassage(string passageType, string passageWall, string animType)
        {
            string ptd = ptdPassages + @"\" + passageType + @"\" + animType + @"\" + animType + @" " + passageWall;

            string[] imagePaths = GetAnimPaths(ptd);

            var imgs = GetImgArry(
                imagePaths: imagePaths);

            // The wall is compared case-sensitively with left, right and back. If none matches,
            // the animation goes to this newly created PictureBox instead of one of the three
            // passage boxes.
            PictureBox pBx = new PictureBox();

            if (passageWall == left) { pBx = pBxPassageLeft; }
            if (passageWall == right) { pBx = pBxPassageRight; }
            if (passageWall == back) { pBx = pBxPassageBack; }

            ShowAnim(
                pBx: pBx, 
                ptdPathToAnim: ptd,
                animImgArry: imgs);
        }

        /// <summary>
        /// Opens or reveals the passage on the given compass side of the current room, choosing the
        /// wall from the player's facing. The same side as the facing is the back wall, one step
        /// clockwise is the right wall and one step counter-clockwise is the left wall. A passage
        /// directly behind the player matches none of the conditions, so no scene plays for it.
        /// </summary>
        private void OpenPassage (string directional, string hiddenOrClosed)
        {
            string playerDir = Get1D(pttI: GetStr_PttPlayer(), idx: idpDirection);

            string room = GetStr_PttRoom();

            int ndxPassageType = GetInt_passageTypeIndex(directional: directional);

            string TypeOfPassageToOpen = Get1D(pttI: room, idx: ndxPassageType);


            // && binds tighter than ||, so each line is one facing-and-side pair. For example,
            // facing north with the passage to the north selects the back wall.
            if (playerDir.ToUpper() == north.ToUpper() && directional.ToUpper() == north.ToUpper() ||
                playerDir.ToUpper() == east.ToUpper() && directional.ToUpper() == east.ToUpper() ||
                playerDir.ToUpper() == west.ToUpper() && directional.ToUpper() == west.ToUpper() ||
                playerDir.ToUpper() == south.ToUpper() && directional.ToUpper() == south.ToUpper())
            {
                OpenPassageCore(hiddenOrClosed,
                    TypeOfPassageToOpen,
                    back);
            }
            // For example, facing east with the passage to the south selects the right wall.
            if (playerDir.ToUpper() == north.ToUpper() && directional.ToUpper() == east.ToUpper() ||
                playerDir.ToUpper() == east.ToUpper() && directional.ToUpper() == south.ToUpper() ||
                playerDir.ToUpper() == west.ToUpper() && directional.ToUpper() == north.ToUpper() ||
                playerDir.ToUpper() == south.ToUpper() && directional.ToUpper() == west.ToUpper())
            {
                OpenPassageCore(hiddenOrClosed,
                    TypeOfPassageToOpen,
                    right);
            }
            // For example, facing west with the passage to the south selects the left wall.
            if (playerDir.ToUpper() == north.ToUpper() && directional.ToUpper() == west.ToUpper() ||
                playerDir.ToUpper() == east.ToUpper() && directional.ToUpper() == north.ToUpper() ||
                playerDir.ToUpper() == west.ToUpper() && directional.ToUpper() == south.ToUpper() ||
                playerDir.ToUpper() == south.ToUpper() && directional.ToUpper() == east.ToUpper())
            {
                OpenPassageCore(hiddenOrClosed,
                    TypeOfPassageToOpen,
                    left);
            }
        }
        /// <summary>
        /// Plays the reveal scene for a hidden passage or the opening scene for a closed one,
        /// comparing the status without regard to case. Any other status plays nothing.
        /// </summary>
        private void OpenPassageCore(string hiddenOrClosed, string passageType, string passageWall)
        {

            if (hiddenOrClosed.ToUpper() == hidden.ToUpper())
            {
                ScenePassageDivulge(passageType,
                    passageWall);

            }

            if (hiddenOrClosed.ToUpper() == closed.ToUpper())
            {
                ScenePassageOpening(passageType,
                    passageWall);
            }

        }

        /// <summary>
        /// Plays the opening sound and animation of a passage type and then its opening cutscene.
        /// The sound file is passages\type\type plus the open suffix and the sound extension.
        /// </summary>
        private void ScenePassageOpening(string passageType, string passageWall)
        {
            string wall;

            // The wall argument may be a key string for forward, right or left, which becomes the
            // back, right or left wall name. Any other value, such as the wall names that
            // OpenPassageCore passes, is used as it stands.
            if (passageWall == keyStrForward)
            {
                wall = back;
            }
            else if (passageWall == keyStrRight)
            {
                wall = right;
            }
            else if (passageWall == keyStrLeft)
            {
                wall = left;
            }
            else
            {
                wall = passageWall;
            }

            PlaySound(
                startDelayInMilliseconds_: 0,
                path: ptdPassages + @"\" + passageType + @"\" + passageType + _open + sndExt);

            ShowAnimPassage(
                passageType: passageType,
                passageWall: wall,
                animType: open);

            // The cutscene text comes from the idpassSceneOpen entry of the passage type's own
            // data file, found through GetPttPassage.
            CutScene(Get1D(pttI: GetPttPassage(
                    passageType: passageType),
                idx: idpassSceneOpen)); 
        }
        /// <summary>
        /// Does the same as ScenePassageOpening, with the same sound, wall mapping and open
        /// animation. The only difference is that the cutscene comes from the passage file's
        /// locked-open entry.
        /// </summary>
        private void ScenePassageLockedOpening(string passageType, string passageWall)
        {
            string wall;

            if (passageWall == keyStrForward)
            {
                wall = back;
            }
            else if (passageWall == keyStrRight)
            {
                wall = right;
            }
            else if (passageWall == keyStrLeft)
            {
                wall = left;
            }
            else
            {
                wall = passageWall;
            }

            PlaySound(
                startDelayInMilliseconds_: 0,
                path: ptdPassages + @"\" + passageType + @"\" + passageType + _open + sndExt);

            ShowAnimPassage(
                passageType: passageType,
                passageWall: wall,
                animType: open);

            CutScene(Get1D(pttI: GetPttPassage(
                    passageType: passageType),
                idx: idpassSceneLockedOpen));
        }

        /// <summary>
        /// Handles an attempt to move through a passage that cannot be passed. It blocks movement,
        /// turns solving off, plays the passage type's impassable sound after its configured delay,
        /// shows its cutscene and then calls ContinueOn.
        /// </summary>
        private void ScenePassageImpassable(string pttRoom, string directionAttempted)
        {
            readyToMove = false;

            SolveOff();

            // The attempted direction, ignoring case, selects which passage-type entry of the room
            // file to read.
            int ndx = 0;
            if (directionAttempted.ToUpper() == north.ToUpper()) { ndx = idrpassageTypeNorth; }
            if (directionAttempted.ToUpper() == south.ToUpper()) { ndx = idrpassageTypeSouth; }
            if (directionAttempted.ToUpper() == east.ToUpper()) { ndx = idrpassageTypeEast; }
            if (directionAttempted.ToUpper() == west.ToUpper()) { ndx = idrpassageTypeWest; }

            string passageType = Get1D(pttI: pttRoom, idx: ndx);

            // The sound delay is read from the passage type's own file, not from the room file.
            int soundStartDelay = Get1DTimeFactored(pttI: GetPttPassage(
                    passageType: passageType), 
                idx: idpassTmeSndImpassPassage);

            PlaySound(
                startDelayInMilliseconds_: soundStartDelay,
                path: ptdPassages + @"\" + passageType + @"\" + passageType + _impassable + sndExt);

            CutScene(Get1D(pttI: GetPttPassage(
                    passageType: passageType),
                idx: idpassSceneImpassable));

            // ContinueOn is called only after the sound has been queued and the cutscene has run.
            ContinueOn();
        }

        /// <summary>
        /// Plays the divulge sound, animation and cutscene for a hidden passage that is being
        /// revealed. Unlike the opening scenes, the wall argument is used as it is given, with no
        /// key-string mapping.
        /// </summary>
        private void ScenePassageDivulge(string passageType, string passageWall)
        {
            PlaySound(
                startDelayInMilliseconds_: 0,
                path: ptdPassages + @"\" + passageType + @"\" + passageType + _divulge + sndExt);

            ShowAnimPassage(
                passageType: passageType,
                passageWall: passageWall,
                animType: divulge);

            CutScene(Get1D(pttI: GetPttPassage(
                    passageType: passageType),
                idx: idpassSceneDivulged));
        }


        /// <summary>
        /// Plays the hidden-passage cutscene for every side of the room marked hidden, ignoring
        /// case, in the order north, east, south, west. Each scene uses the cutscene entry of that
        /// side's own passage type, so a room with two hidden sides plays two scenes.
        /// </summary>
        private void ScenePassageHiddenHere(string pttRoom)
        {
            if (Get1D(pttI: pttRoom, idx: idrNorth).ToUpper() == hidden.ToUpper())
            {
                CutScene(Get1D(pttI: GetPttPassage(
                        passageType: Get1D(pttI: pttRoom, 
                            idx: idrpassageTypeNorth)),
                    idx: idpassSceneHidden));
            }
            if (Get1D(pttI: pttRoom, idx: idrEast).ToUpper() == hidden.ToUpper())
            {
                CutScene(Get1D(pttI: GetPttPassage(
                        passageType: Get1D(pttI: pttRoom, 
                            idx: idrpassageTypeEast)),
                    idx: idpassSceneHidden));
            }
            if (Get1D(pttI: pttRoom, idx: idrSouth).ToUpper() == hidden.ToUpper())
            {
                CutScene(Get1D(pttI: GetPttPassage(
                        passageType: Get1D(pttI: pttRoom, 
                            idx: idrpassageTypeSouth)),
                    idx: idpassSceneHidden));
            }
            if (Get1D(pttI: pttRoom, idx: idrWest).ToUpper() == hidden.ToUpper())
            {
                CutScene(Get1D(pttI: GetPttPassage(
                        passageType: Get1D(pttI: pttRoom, 
                            idx: idrpassageTypeWest)),
                    idx: idpassSceneHidden));
            }
        }

        /// <summary>
        /// Builds the path of a passage type's data file. The type name serves as both the folder
        /// name and the file name, so type T gives passages\T\T plus the text extension.
        /// </summary>
        private string GetPttPassage(string passageType)
        {
            return ptdPassages + @"\" + passageType + @"\" + passageType + txtExt;
        }

        /// <summary>
        /// Marks the facing passage of the neighbouring room as open, so the connection is open
        /// from both sides. Opening toward the north writes the south entry of the room file given,
        /// east writes west, west writes east and south writes north.
        /// </summary>
        private void OpenAdjoinedPassage (string adjoinedDirection,
            string pathToAdjoinedTxt)
        {
            int ndx = 0;

            if (adjoinedDirection.ToUpper() == north.ToUpper()) { ndx = idrSouth; }
            if (adjoinedDirection.ToUpper() == east.ToUpper()) { ndx = idrWest; }
            if (adjoinedDirection.ToUpper() == west.ToUpper()) { ndx = idrEast; }
            if (adjoinedDirection.ToUpper() == south.ToUpper()) { ndx = idrNorth; }

            Write1D(ndx, open, pathToAdjoinedTxt);
        }

        /// <summary>
        /// Opens every closed or hidden passage of the current room, handling north, south, east
        /// and west in that order. For each one it plays the matching scene, stores open in this
        /// room and then opens the facing side of the adjoining room.
        /// </summary>
        private void OpenAllPassages()
        {
            if (Get1D(pttI: GetStr_PttRoom(), idx: idrNorth).ToUpper() == closed.ToUpper()
                || Get1D(pttI: GetStr_PttRoom(), idx: idrNorth).ToUpper() == hidden.ToUpper())
            {
                // The current status, closed or hidden, is passed in before the next line
                // overwrites it with open. OpenPassageCore uses that status to choose between the
                // opening scene and the reveal scene.
                OpenPassage(north, Get1D(GetStr_PttRoom(), idrNorth));

                Write1D(idrNorth, open, GetStr_PttRoom());

                OpenAdjoinedPassage(north, GetStr_PttRoomAdjoined(north));
            }

            if (Get1D(pttI: GetStr_PttRoom(), idx: idrSouth).ToUpper() == closed.ToUpper()
                || Get1D(pttI: GetStr_PttRoom(), idx: idrSouth).ToUpper() == hidden.ToUpper())
            {
                OpenPassage(south, Get1D(GetStr_PttRoom(), idrSouth));

                Write1D(idrSouth, open, GetStr_PttRoom());

                OpenAdjoinedPassage(south, GetStr_PttRoomAdjoined(south));
            }

            if (Get1D(pttI: GetStr_PttRoom(), idx: idrEast).ToUpper() == closed.ToUpper()
                || Get1D(pttI: GetStr_PttRoom(), idx: idrEast).ToUpper() == hidden.ToUpper())
            {
                OpenPassage(east, Get1D(GetStr_PttRoom(), idrEast));

                Write1D(idrEast, open, GetStr_PttRoom());

                OpenAdjoinedPassage(east, GetStr_PttRoomAdjoined(east));
            }

            if (Get1D(pttI: GetStr_PttRoom(), idx: idrWest).ToUpper() == closed.ToUpper()
                || Get1D(pttI: GetStr_PttRoom(), idx: idrWest).ToUpper() == hidden.ToUpper())
            {
                OpenPassage(west, Get1D(GetStr_PttRoom(), idrWest));

                Write1D(idrWest, open, GetStr_PttRoom());

                OpenAdjoinedPassage(west, GetStr_PttRoomAdjoined(west));
            }

        }
        /// <summary>
        /// Opens the passage in the given direction once the room's unlocking secret type has been
        /// fully recovered. It writes open both in this room and on the facing side of the
        /// adjoining room, and plays no scene.
        /// </summary>
        private void UnlockPassages(string directional, string pttRoom)
        {
            string secretType = Get1D(pttI: pttRoom, idx: idrSctThatUnlocks);
            string pttSecrets = GetStr_PttSecrets();
            int ndxSecretType = GetInt_Secret_NameIdx(secretName: secretType);
            // The required count is read from the entry nine past the value GetInt_Secret_NameIdx
            // returns for the secret type.
            int ndxSecretNum = ndxSecretType + 9;

            // The comparison is between strings: the recovered count is formatted in invariant
            // culture and compared with the stored text. A count of 3 matches "3" but not "03" or
            // " 3".
            if (GetInt_SecretsRecovered(secretName: secretType).ToString(
                    provider: System.Globalization.CultureInfo.InvariantCulture) == 
                Get1D(pttI: pttSecrets, idx: ndxSecretNum))
            {
                Write1D(rowSubscript: GetInt_PassageIndex(directional: directional), 
                    stringToWrite: open, 
                    pttWriteTo: pttRoom);

                OpenAdjoinedPassage(directional, GetStr_PttRoomAdjoined(directional));
            }

        }

        /// <summary>
        /// Shows the picture of the room's secret while the player is in the room, the secret is
        /// still here, and its challenge entry reads revealed, all compared without regard to case.
        /// The image path is secrets\name\name plus the image extension.
        /// </summary>
        private void PrepSecret(string pttRoom, string pttPlayer)
        {
            string secretType;
            if (Get1D(pttI: pttPlayer, idx: currentIsInRoom) == "1")
            {
                if (Get1D(pttI: pttRoom, idx: idrSecretStatus).ToUpper() == here.ToUpper())
                {
                    if (GetStr_Secret_Challenges(Get1D(pttI: pttRoom, idx: idrSecretName)).ToUpper() 
                        == 
                        revealed.ToUpper())
                    {
                        secretType = Get1D(pttI: pttRoom, idx: idrSecretName);

                        ShowImage(
                            pBx: pBxSecret, 
                            img: GetImg(path: ptdSecrets + @"\" +
                                    secretType + @"\" + 
                                    secretType + imgExt));
                    }

                }
            }
        }

        /// <summary>
        /// Adds or changes passages in other rooms from a list of entries separated by '|'. Each
        /// entry has the form room~direction~type~status; for example, 12~north~T~closed writes
        /// closed to the north status and T to the north type of room 12. An empty list, or none in
        /// any case, changes nothing.
        /// </summary>
        private void AddSecretPassages(string passagesToAddStr)
        {
            string[] passesArry1 = passagesToAddStr.Split('|');

            if (passagesToAddStr != "" && (passagesToAddStr.ToUpper() != none.ToUpper()))
                
            {
                foreach (var item in passesArry1)
                {
                    string[] passesArry2 = item.Split('~');
                    // Convert.ToInt16 throws FormatException if the room part is not a number. An
                    // entry with fewer than four '~' parts throws IndexOutOfRangeException.
                    int ndxRoomToModify = Convert.ToInt16(passesArry2[0]);
                    string directionToAddStr = passesArry2[1];
                    string passageTypeToAddStr = passesArry2[2];
                    string hiddenClosedOpenStatus = passesArry2[3];

                    int ndxDirection = 0;
                    int ndxPassageType = 0;

                    // The direction is matched without regard to case. Both the status index and
                    // the type index of the room file are chosen from it.
                    if (directionToAddStr.ToUpper() == north.ToUpper()) { ndxDirection = idrNorth; ndxPassageType = idrpassageTypeNorth; }
                    if (directionToAddStr.ToUpper() == south.ToUpper()) { ndxDirection = idrSouth; ndxPassageType = idrpassageTypeSouth; }
                    if (directionToAddStr.ToUpper() == east.ToUpper()) { ndxDirection = idrEast; ndxPassageType = idrpassageTypeEast; }
                    if (directionToAddStr.ToUpper() == west.ToUpper()) { ndxDirection = idrWest; ndxPassageType = idrpassageTypeWest; }

                    Write1D(rowSubscript: ndxDirection, 
                        stringToWrite: hiddenClosedOpenStatus,
                        GetStr_PttRoomOther(roomNum: ndxRoomToModify));

                    Write1D(rowSubscript: ndxPassageType, 
                        stringToWrite: passageTypeToAddStr,
                        GetStr_PttRoomOther(roomNum: ndxRoomToModify));
                }
            }
        }
        /// <summary>
        /// Recovers the secret in the player's current room once its challenges have been revealed.
        /// The steps run in order: found scene, passages added, the room's cutscene, status set to
        /// recovered, and the name appended to the recovered list. Only after that come the
        /// completion checks for this type and then for all types.
        /// </summary>
        private void CheckForRecoverableSecret(string pttRoom, string pttPlayer)
        {
            if (Get1D(pttI: pttPlayer, idx: currentIsInRoom) == "1")
            {
                if (Get1D(pttI: pttRoom, idx: idrSecretStatus).ToUpper() == here.ToUpper())
                {
                    string pttSecrets = GetStr_PttSecrets();

                    string secretName = Get1D(pttI: pttRoom, idx: idrSecretName);
                    // The challenge entry, required count, reward passages and completion cutscene
                    // of this secret type are all read before any state changes.
                    string secretChallenges = GetStr_Secret_Challenges(secretName);
                    string secretNum = GetStr_Secret_Num(secretName);
                    string secretPassages = GetStr_Secret_FinalPassages(secretName);
                    string secretCutScene = GetStr_Secret_CutScene(secretName);

                    if (secretChallenges.ToUpper() ==
                        revealed.ToUpper())
                    {
                        SceneSecretFound(pttRoom);

                        AddSecretPassages(Get1D(pttI: pttRoom, 
                            idx: idrSctPassagesToAdd));

                        CutScene(Get1D(pttRoom, idrSctCutscene));

                        // Setting the status to recovered makes the here check fail on later
                        // calls, so a secret is recovered only once.
                        Write1D(rowSubscript: idrSecretStatus,
                            stringToWrite: recovered,
                            pttWriteTo: pttRoom);

                        // The append must come before both completion checks, because both count
                        // lines of the recovered file; otherwise the final secret of a type would
                        // not complete it.
                        WriteToSecretRecoveredFile(pttRoom);
                        
                        AllOfSecretTypeRecovered(secretName,
                            secretNum,
                            secretPassages,
                            secretCutScene);

                        AllSecretsOfAllTypesRecovered(pttSecrets,
                            GetStr_PttSecretsRecovered());
                    }
                }
            }
        }

        /// <summary>
        /// Reveals a secret when the player stands in a room listed with it and every room in that
        /// secret's challenge list has its challenge solved. The secrets file is scanned one line
        /// per block of secretTypeIncrement lines, starting at index 4. Each scanned line is read
        /// as a list of room numbers separated by '|'. Lines that are empty or already revealed are
        /// skipped.
        /// </summary>
        private void RevealAssocSecrets(string pttPlayer)
        {
            string pttSecrets = GetStr_PttSecrets();
            int playerRoomNum = Get1DInt(pttI: pttPlayer, idx: idpLocationNum);

            string[] arraySecrets = ReadFileAllLines(path: pttSecrets);

            bool foundChal = false;

            int NofSecretOfPlayerFound = 0;

            // The bound leaves linesOfSecretsFileEndPart lines at the end of the file unscanned.
            for (int i = 4; i <= arraySecrets.Length - linesOfSecretsFileEndPart; i += secretTypeIncrement)
            {
                if (arraySecrets[i] != "" && arraySecrets[i].ToUpper() != revealed.ToUpper())
                {
                    string[] ar = arraySecrets[i].Split('|');
                    foreach (var item in ar)
                    {
                        // Convert.ToInt16 throws FormatException for any part that is not a
                        // number.
                        if (playerRoomNum == Convert.ToInt16(item))
                        {
                            foundChal = true;
                            // Later matches overwrite earlier ones, so if the room appears in
                            // several blocks the last block wins. For a match at i = 4 + k *
                            // secretTypeIncrement, the offset is k * secretTypeIncrement, and the
                            // name is then read from entry offset + 2.
                            NofSecretOfPlayerFound = i - 4;
                        }
                    }
                }
            }

            if (foundChal)
            {
                //read pttSecrets for secret near line 4
                string secretNear4 = Get1D(pttI: pttSecrets, idx: NofSecretOfPlayerFound + 2);

                //read that secret's challenge line
                string secretNear4Challenges = GetStr_Secret_Challenges(secretNear4);

                bool allChallengesSolved = true;

                // The challenge entry is read as room numbers separated by '|'. All of those rooms
                // must hold solved in their challenge-status entry, ignoring case, for the secret
                // to be revealed.
                string[] arSecNear4Chl = secretNear4Challenges.Split('|');

                foreach (var item2 in arSecNear4Chl)
                {
                    string pttFoundChal = GetStr_PttRoomOther(roomNum: Convert.ToInt16(item2));

                    if (Get1D(pttI: pttFoundChal, idx: idrChallengeStatus).ToUpper() != solved.ToUpper())
                    {
                        allChallengesSolved = false;
                    }
                }

                if (allChallengesSolved)
                {
                    //reveal secret
                    Write1D(
                        rowSubscript: GetInt_Secret_NameIdx(secretName: secretNear4) + 3,
                        stringToWrite: revealed,
                        pttWriteTo: pttSecrets);

                    // After writing revealed three entries past the secret's name index, the
                    // cutscene is taken from six entries past that index.
                    CutScene(Get1D(pttI: pttSecrets, 
                        idx: GetInt_Secret_NameIdx(secretName: secretNear4) + 6));
                }
            }
        }

        /// <summary>
        /// Plays the secret type's invisible-secret cutscene when the room's secret status is here,
        /// ignoring case. The scene comes from the secret's data by name.
        /// </summary>
        private void PlayRoomWithInvisibleSecretScene(string pttRoom)
        {
            if (Get1D(pttI: pttRoom, idx: idrSecretStatus).ToUpper() == here.ToUpper())
            {
                CutScene(GetStr_Secret_InvisibleScene(secretName: 
                    Get1D(pttI: pttRoom, idx: idrSecretName)));
            }
        }

        private void PlayRoomWithSecretPassageScene(string pttRoom)
        {
            int playerRoomNum = Get1DInt(pttI: GetStr_PttPlayer(), idx: idpLocationNum);

            List<string> lstSecsPssInEffect = new List<string>();

            string[] arraySecrets = ReadFileAllLines(path: GetStr_PttSecrets());

            bool lineNotAdded = true;

            for (int i = 1; i <= arraySecrets.Length - linesOfSecretsFileEndPart; i += secretTypeIncrement)
            {
                // Each entry of this line is expected in the room~direction form used by
                // AddSecretPassages. The room number is compared as invariant-culture text.
                string[] ar = arraySecrets[i + 12].Split('|');

                foreach (var item in ar)
                {

                    if (item.Split('~')[0] == playerRoomNum.ToString(
                        provider: System.Globalization.CultureInfo.InvariantCulture))
                    {
                        //found a wall directive that matches orientation
                        //isolate out direction and passage status

                        string passageDirection = item.Split('~')[1];

                        // The direction is matched without regard to case, but the open check on
                        // the room's passage is case-sensitive.
                        int ndxOfPass = 0;
                        if (passageDirection.ToUpper() == north.ToUpper()) { ndxOfPass = idrNorth; }
                        if (passageDirection.ToUpper() == south.ToUpper()) { ndxOfPass = idrSouth; }
                        if (passageDirection.ToUpper() == east.ToUpper()) { ndxOfPass = idrEast; }
                        if (passageDirection.ToUpper() == west.ToUpper()) { ndxOfPass = idrWest; }

                        // When the list is empty the line is added without a duplicate check.
                        // Otherwise lineNotAdded is cleared if the line is already present, and is
                        // reset to true after each entry so the next check starts fresh.
                        if (lstSecsPssInEffect.Count >= 1)
                        {
                            // make sure the same secret line is added only once

                            foreach (var item2 in lstSecsPssInEffect)
                            {
                                if (arraySecrets[i] == item2)
                                {
                                    lineNotAdded = false;
                                }
                            }

                            if (lineNotAdded)
                            {
                                // The passage on which the scene relys on is open
                                // you add the secret line to the list that
                                // you will use to get the cutscene from
                                if (Get1D(pttI: pttRoom, idx: ndxOfPass) == open)
                                {
                                    lstSecsPssInEffect.Add(arraySecrets[i]);
                                }
                            }

                            lineNotAdded = true;
                        }
                        else
                        {
                            if (Get1D(pttI: pttRoom, idx: ndxOfPass) == open)
                            {
                                lstSecsPssInEffect.Add(arraySecrets[i]);
                            }
                            // The passage on which the scene relys on is open
                            // you add the secret line to the list that
                            // you will use to get the cutscene from
                        }
                    }
                }
            }

            //unlock room secret cutscene
            string secretThatUnlocks = Get1D(pttI: pttRoom, idx: idrSctThatUnlocks);

            // The room's unlocking secret is added when it is a known secret name, is not already
            // in the list, and at least one of the room's four passages is still locked, ignoring
            // case.
            if (secretThatUnlocks != "")
            {
                foreach (var secretType in GetLst_Secret_Names())
                {
                    bool secretNotAdded = true;

                    foreach (var item2 in lstSecsPssInEffect)
                    {
                        if (secretThatUnlocks == item2)
                        {
                            secretNotAdded = false;
                        }
                    }

                    if (secretThatUnlocks == secretType && secretNotAdded)
                    {
                        //first check if a passage was unlocked
                        if (Get1D(pttI: pttRoom, idx: idrNorth).ToUpper() == locked.ToUpper() ||
                            Get1D(pttI: pttRoom, idx: idrSouth).ToUpper() == locked.ToUpper() ||
                            Get1D(pttI: pttRoom, idx: idrWest).ToUpper() == locked.ToUpper() ||
                            Get1D(pttI: pttRoom, idx: idrEast).ToUpper() == locked.ToUpper())
                        {
                            lstSecsPssInEffect.Add(Get1D(pttI: pttRoom,    
                                idx: idrSctThatUnlocks));
                        }
                    }
                }
            }

            //the following code is only used to retrieve the
            //cutscene that accompanies the open exit.
            //it is not used for the actual secret passage.
            foreach (var item in lstSecsPssInEffect)
            {
                // One cutscene plays per list entry, in the order the entries were added, using
                // the cutscene tied to a passage-affecting secret.
                CutScene(GetStr_Secret_CutSceneAffectingPassage(item));
            }
        }

        /// <summary>
        /// Plays the challenge-associated cutscene of every unrevealed secret whose room list
        /// includes the player's room. It scans the same lines as RevealAssocSecrets, but does not
        /// check whether the challenges are solved. A room listed in two blocks plays two scenes.
        /// </summary>
        private void ShowChallengeAssocSecretsScene(string pttPlayer)
        {
            string pttSecrets = GetStr_PttSecrets();

            int playerRoomNum = Get1DInt(pttI: pttPlayer, idx: idpLocationNum);

            string[] arraySecrets = ReadFileAllLines(path: pttSecrets);

            for (int i = 4; i <= arraySecrets.Length - linesOfSecretsFileEndPart; i += secretTypeIncrement)
            {
                if (arraySecrets[i] != "" && arraySecrets[i].ToUpper() != revealed.ToUpper())
                {
                    string[] ar = arraySecrets[i].Split('|');
                    foreach (var item in ar)
                    {
                        if (playerRoomNum == Convert.ToInt16(item))
                        {
                            int NofSecretOfPlayerFound = i - 4;

                            //read pttSecrets for secret near line 4
                            string secretNear4 = Get1D(pttI: pttSecrets, idx: NofSecretOfPlayerFound + 2);

                            CutScene(GetStr_Secret_ChallengeAssociated(secretNear4));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Grants the final reward when the number of lines in the recovered list equals the total
        /// of secrets over all types. The total comes from GetInt_SecretsAllPossible, and the
        /// reward adds passages and plays a cutscene.
        /// </summary>
        private void AllSecretsOfAllTypesRecovered(string pttSecrets, string pttSecretsRecovered)
        {
            if (ReadFileAllLines(path: pttSecretsRecovered).Length == GetInt_SecretsAllPossible(
                pttSecrets: pttSecrets))
            {
                // Both reward entries are placed relative to the last line. For example, a 50-line
                // file gives a lastLine of 49, so the passages are read from entry 47 and the
                // cutscene from entry 50.
                int lastLine = ReadFileAllLines(path: pttSecrets).Length - 1;
                AddSecretPassages(Get1D(pttI: pttSecrets, idx: lastLine - 2));
                CutScene(Get1D(pttI: pttSecrets, idx: lastLine + 1));
            }
        }
        /// <summary>
        /// Grants the reward for one secret type when its recovered count, as invariant-culture
        /// text, equals that type's required count. The reward adds the type's passages and plays
        /// its cutscene.
        /// </summary>
        private void AllOfSecretTypeRecovered(string secretName, string sctNum, string sctPassages, string sctCutScene)
        {
            if (GetInt_SecretsRecovered(secretName).ToString(
                provider: System.Globalization.CultureInfo.InvariantCulture) == 
                sctNum)
            {
                AddSecretPassages(sctPassages);
                CutScene(sctCutScene);
            }
        }

        /// <summary>
        /// Appends the room's secret name as a new last line of the recovered list and rewrites the
        /// whole file. The same name may appear several times, and GetInt_SecretsRecovered counts
        /// each occurrence.
        /// </summary>
        private void WriteToSecretRecoveredFile(string pttRoom)
        {
            var secretsRecovered = ReadFileAllLines(path: GetStr_PttSecretsRecovered()).ToList();
            secretsRecovered.Add(Get1D(pttI: pttRoom, idx: idrSecretName));
            WriteFileAllLines(path: GetStr_PttSecretsRecovered(), lines: secretsRecovered.ToArray());
        }

        /// <summary>
        /// Announces a found secret. It plays the sound at secrets\name\name plus the sound
        /// extension, shows the found headline and the name on the chalkboard, plays the exhibit
        /// animation, and then clears the chalkboard.
        /// </summary>
        private void SceneSecretFound(string pttRoom)
        {
            string secretName = Get1D(pttI: pttRoom, idx: idrSecretName);

            PlaySound(
                startDelayInMilliseconds_: 0,
                path: ptdSecrets + @"\" + 
                    secretName + @"\" + 
                    secretName + sndExt);

            Chalkboard(text: 
                Get1D(pttI: pttScoring, idx: idsCbdyou_found_a_secret_) +
                    Get1D(pttI: pttRoom, idx: idrSecretName));

            ShowAnimSecret(secretName: secretName);

            ChalkboardClear();
        }

        /// <summary>
        /// Loads the frames from the secret's Exhibit folder and plays them in the secret picture
        /// box.
        /// </summary>
        private void ShowAnimSecret(string secretName)
        {
            string ptdPathToAnimSct = ptdSecrets + @"\" + secretName + @"\Exhibit";
            ShowAnim(pBxSecret, 
                ptdPathToAnimSct,
                GetImgArry(GetAnimPaths(ptdPathToAnimSct)));
        }

        /// <summary>
        /// Builds the path of the current player's recovered-secrets list. It sits in the Secrets
        /// Behavior folder under a game-state folder named by GetStr_wZeroes from currentPlayerNum
        /// and lengthOfNumForTxt.
        /// </summary>
        private static string GetStr_PttSecretsRecovered()
        {
            return ptdGameState + @"\" +
                GetStr_wZeroes(length: lengthOfNumForTxt,
                number: currentPlayerNum) +
                @"\Secrets Behavior\" +
                _secretsRecovered +
                txtExt;
        }

        /// <summary>
        /// Builds the path of the current player's Secrets.txt. It sits in the same player folder
        /// as the recovered list, so both change together when currentPlayerNum changes.
        /// </summary>
        private static string GetStr_PttSecrets()
        {
            return ptdGameState + @"\" +
                    GetStr_wZeroes(length: lengthOfNumForTxt,
                    number: currentPlayerNum) +
                    @"\Secrets Behavior\Secrets.txt";
        }

        /// <summary>
        /// Totals the secrets that can be recovered across all types. It sums the integer found at
        /// index 10 of each block of secretTypeIncrement lines and skips empty lines.
        /// </summary>
        private static int GetInt_SecretsAllPossible(string pttSecrets)
        {
            int iHold = 0;

            string[] arraySecrets = ReadFileAllLines(path: pttSecrets);

            for (int i = 10; i <= arraySecrets.Length - linesOfSecretsFileEndPart; i += secretTypeIncrement)
            {
                if (arraySecrets[i] != "")
                {
                    // Convert.ToInt16 throws FormatException if a non-empty count line is not a
                    // whole number.
                    iHold += Convert.ToInt16(arraySecrets[i]);
                }
            }

            return iHold;
        }



        /// <summary>
        /// Counts the lines of the recovered list equal to the secret name, ignoring case. Because
        /// each recovery appends one line, this is the number recovered so far.
        /// </summary>
        private int GetInt_SecretsRecovered(string secretName)
        {
            string[] stringsOfSecretsRecovered = ReadFileAllLines(path: GetStr_PttSecretsRecovered());
            int counter = 0;
            foreach (var item in stringsOfSecretsRecovered)
            {
                if (secretName.ToUpper() == item.ToUpper())
                {
                    counter++;
                }
            }
            return counter;
        }
        private static int GetInt_Secret_NameIdx(string secretName)
        {
            string[] lines = ReadFileAllLines(path: GetStr_PttSecrets());

            int index = 0;

            int counter = 0;

            foreach (var item in lines)
            {
                if (secretName.ToUpper() == item.ToUpper())
                {
                    index = counter;
                }

                counter++;
            }

            return index + 1;
        }
    }
}
