/*
 * Handles the game's keyboard shortcuts and window sizing. Arrow keys become moves through the
 * maze, function keys open menus, and F11 switches between a framed window and borderless full
 * screen. A move turns the arrow into a compass point from the player's facing and reads that
 * passage's status from the room table; the player then walks through, unlocks, bounces off or
 * hits a wall. After each size or state change, the stage is repositioned and each visible overlay
 * is rebuilt. readyToMove gates arrows as moves, and each move clears it first.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using System.Collections.Generic;

namespace Challenge_Maze 
{
    partial class Form1 {
        /// <summary>
        /// The border is removed before maximizing so the maximized window covers the whole screen
        /// without a frame; leaving full screen restores Normal first, then gives back the
        /// tool-window border.
        /// </summary>
        private void MakeWindowState() {
            if (WindowState == FormWindowState.Maximized){
                WindowState = FormWindowState.Normal;
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                AdjustStagePosition();}
            else{
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;
                AdjustStagePosition();}
        }

        /// <summary>
        /// Runs before the focused control sees the key, and returning true swallows it, so Escape,
        /// F1 to F4 and F11 are swallowed even when their condition is false and nothing happens.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // The arrows walk only while the player may move; otherwise they
            // keep their normal meaning (e.g. in the answer box).
            string keyStr = keyData == Keys.Up ? keyStrForward : keyData == Keys.Left ? keyStrLeft :
                keyData == Keys.Right ? keyStrRight : keyData == Keys.Down ? keyStrBack : null;
            if (readyToMove && keyStr != null){
                MoveThroughPassage(keyStr);
                return true;}
            if (keyData == Keys.Escape){
                EscapeMenus();
                return true;}
            if (keyData == Keys.F1){
                cM_HelpMenu_Click(this, EventArgs.Empty);
                return true;}
            if (keyData == Keys.F2){
                if (!aboutIsVisible){
                    AboutOn();}
                return true;}
            if (keyData == Keys.F3){
                if (!isTitleScreen && !gameEndIsVisible){
                    GameEndOn();}
                return true;}
            if (keyData == Keys.F4){
                if (hasKeyWebPage){
                    LaunchKeyWebPage();}
                return true;}
            if (keyData == Keys.F11){
                MakeWindowState();
                return true;}
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void LaunchKeyWebPage() {
            if (keyWebPageURL.StartsWith("www.") || keyWebPageURL.StartsWith("http://")){
                LaunchHelpSite(keyWebPageURL);}
            else{
                List<object[]> errArry = new List<object[]>();
                errArry.Add(new object[] { errWebPageURLName, true });
                errArry.Add(new object[] { errWebPageURL, true });
                errArry.Add(new object[] { keyWebPageURL, true });
                errArry.Add(new object[] { errWebPageURLEnd, false });
                ErrMessageBox(errArry, true);
                if (!ContainsFocus){
                    Focus();}}
        }

        // The passage's cardinal follows the player's facing, clockwise from
        // North: ahead is the facing, right one turn on, behind two, left three.
        private string GetStr_CardinalOfKey(string keyStr) {
            // Worked example: facing "east" with the Left key gives turn 3 and ahead 1, so (1 + 3)
            // % 4 = 0 and the result is north; the facing is matched case-insensitively, but the
            // returned string is always one of the four cardinal fields.
            string[] cardinals = { north, east, south, west };
            string facing = Get1D(GetStr_PttPlayer(), idpDirection);
            int turn = Array.IndexOf(new[] { keyStrForward, keyStrRight, keyStrBack, keyStrLeft }, keyStr);
            int ahead = Array.FindIndex(cardinals, cardinal => cardinal.ToUpper() == facing.ToUpper());
            return cardinals[(ahead + turn) % cardinals.Length];
        }

        private void MoveThroughPassage(string keyStr) {
            // Cleared first so arrow presses during the scenes below are passed on instead of
            // starting a second move; only the wall branch sets it back here.
            readyToMove = false;
            string cardinal = GetStr_CardinalOfKey(keyStr);
            string pttRoom = GetStr_PttRoom();
            string passageStatus = Get1D(pttRoom, GetInt_PassageIndex(cardinal));

            if (passageStatus.ToUpper() == open.ToUpper()){
                MoveToAdjoinedRoom(cardinal);}
            else if (passageStatus.ToUpper() == closed.ToUpper()){
                ScenePassageImpassable(pttRoom, cardinal);}
            else if (passageStatus.ToUpper() == locked.ToUpper()){
                // The status is read again after unlocking, and the player walks through only if
                // it now says open; otherwise the impassable scene plays.
                UnlockPassages(cardinal, pttRoom);
                if (Get1D(pttRoom, GetInt_PassageIndex(cardinal)).ToUpper() == open.ToUpper()){
                    string passageType = Get1D(pttRoom, GetInt_passageTypeIndex(cardinal));
                    // The passage behind the player is not on screen.
                    if (keyStr != keyStrBack){
                        ScenePassageLockedOpening(passageType, keyStr);}
                    // The player waits the passage type's go-through time before arriving in the
                    // next room, even when the opening scene was skipped for the back key.
                    Wait(Get1DTimeFactored(GetPttPassage(passageType), idpassTmeToGoThroughPassageAfterOpen));
                    MoveToAdjoinedRoom(cardinal);}
                else{
                    ScenePassageImpassable(pttRoom, cardinal);}}
            else{
                // Hidden, None or nothing: a wall.
                SceneBarrier(pttRoom);
                readyToMove = true;}
        }

        private void SceneBarrier(string pttRoom) {
            string roomType = Get1D(pttRoom, idrRoomType);
            // Each room type keeps its table and barrier sound in a folder of its own name; type
            // "Cave" reads ptdRooms\Cave\Cave plus txtExt and plays ptdRooms\Cave\Cave Barrier
            // plus sndExt.
            string pttRoomType = ptdRooms + "\\" + roomType + "\\" + roomType + txtExt;
            PlaySound(Get1DTimeFactored(pttRoomType, idroomtypeTmeSndBarrier),
                ptdRooms + "\\" + roomType + "\\" + roomType + " Barrier" + sndExt);
            CutScene(Get1D(pttRoomType, idroomtypeSceneBarrier));
        }

        private void MoveToAdjoinedRoom(string cardinal) {
            string pttPlayer = GetStr_PttPlayer();
            int[] ndxAdjoined = { idrNorthAdjoined, idrEastAdjoined, idrSouthAdjoined, idrWestAdjoined };
            // The adjoined-room field is picked by the cardinal's position in north, east, south,
            // west; Array.IndexOf needs an exact, case-sensitive match, and GetStr_CardinalOfKey
            // returns these same strings.
            string roomNum = Get1D(GetStr_PttRoom(), ndxAdjoined[Array.IndexOf(new[] { north, east, south, west }, cardinal)]);

            // The player's table is updated before deciding what comes next: the new room number,
            // a facing set to the direction just walked, and the in-room flag.
            Write1D(idpLocationNum, roomNum, pttPlayer);
            Write1D(idpDirection, cardinal, pttPlayer);
            Write1D(currentIsInRoom, "1", pttPlayer);

            // The empty check stops a missing neighbour from counting as an exit when an exit
            // field is also empty; reaching any of the three exits ends the game instead of
            // showing the room.
            if (roomNum != "" && (roomNum == Get1D(pttFinishStart, idfExitHigh) ||
                roomNum == Get1D(pttFinishStart, idfExitMed) || roomNum == Get1D(pttFinishStart, idfExitLow))){
                Chalkboard(Get1DTimeFactored(pttFinishStart, idfTmeCbdFoundExit),
                    Get1D(pttFinishStart, idfFoundExit));
                Ending(roomNum);}
            else{
                ShowRoom(1, GetStr_PttRoom(), GetStr_PttPlayer());}
        }

        protected override void WndProc(ref Message message) { 
            // The base handler runs first, so the window already has its new size and state by the
            // time the stage is repositioned.
            base.WndProc(ref message);

            if (message.Msg == 0x00A3){
                AdjustStagePosition();}
            if (message.Msg == 0x0112){
                // Sometimes Alt+Space or WindowsKey+ArrowKey is
                // pressed disregarding the Control.MinimumSize
                // property.
                // Thus WM_SIZING has been disregarded entirely.
                
                // Restore / Maximize
                if (message.WParam == new IntPtr(0xF030) || message.WParam == new IntPtr(0xF120)) {
                    AdjustStagePosition();}
                // Handle the custom menu.
                if ((int)message.WParam == SYSMENU_ABOUT_ID) {
                    LaunchHelpSite();}}
        }

        private void AdjustStagePosition()
        {
            Screen activeScreen = Screen.FromControl(this);
            int monitorHeight = activeScreen.Bounds.Height;
            int monitorWidth = activeScreen.Bounds.Width;
            int winHeight = Bounds.Height;
            int winWidth = Bounds.Width;
            
            // Maximized Window: Center the image.
            if (WindowState == FormWindowState.Maximized){
                int newLocationX = Calc.CenterX(pBxRoom.Width, monitorWidth);
                // Calc.CenterX's result is raised by 15% of the stage height; for example, a
                // 600-pixel stage moves up 90 pixels.
                int newLocationY = 
                    Calc.CenterX(pBxRoom.Height, monitorHeight)
                    - Convert.ToInt16(pBxRoom.Height * 0.15);
                pBxRoom.Location = new Point(newLocationX, newLocationY);
                pBxRoom.Size = new Size(pBxRoom.Width, pBxRoom.Height);}
                
            // Normal Window: Center the image.
            if (WindowState == FormWindowState.Normal){
                int newLocationX = Calc.CenterX(pBxRoom.Width, winWidth);
                int newLocationY = 
                    Calc.CenterX(pBxRoom.Height, winHeight)
                    - Convert.ToInt16(pBxRoom.Height * 0.15);
                pBxRoom.Location = new Point(newLocationX, newLocationY);
                pBxRoom.Size = new Size(pBxRoom.Width, pBxRoom.Height);}
            
            // Several of the buttons get placed on the image and adapting to 
            // screen changes is a significantly complex task.
            AdjustChalkboardPosition();
            // Overlays are not moved in place; each visible one is rebuilt by turning it off and
            // on, so it is laid out against the moved stage.
            if(gameEndIsVisible){
                AdjustGameEndPosition();}
            if(aboutIsVisible){
                AdjustAboutPosition();}
            if(gameLoadIsVisible){
                AdjustGameLoadPosition();}
            if(gameStartIsVisible){
                AdjustGameStartPosition();}
            if(gameSaveIsVisible){
                AdjustGameSavePosition();}
            if(gameSavePromptIsVisible){
                AdjustGameSavePromptPosition();}
            if(playerSelectIsVisible){
                AdjustPlayerSelectPosition();}
            if(titleButtonsIsVisible){
                AdjustTitleButtonsPosition();}
            if(solveIsVisible){
                AdjustSolvePosition();}
            if(continueIsVisible){
                AdjustContinuePosition();}
        }

        private void AdjustAboutPosition()
        {
            // Off then On rebuilds the overlay from scratch; the other Adjust methods below follow
            // the same pattern for their own overlay.
            AboutOff();
            AboutOn();
        }

        private void AdjustGameEndPosition()
        {
            GameEndOff();
            GameEndOn();
        }

        private void AdjustSolvePosition()
        {
            SolveOff();
            SolveOn();
        }

        private void AdjustContinuePosition()
        {
            ContinueOff();
            ContinueOn();
        }

        private void AdjustGameLoadPosition()
        {
            GameLoadOff();
            GameLoadOn();
        }

        private void AdjustGameStartPosition()
        {
            GameStartOff();
            GameStartOn();
        }

        private void AdjustGameSavePosition()
        {
            GameSaveOff();
            GameSaveOn();
        }

        private void AdjustGameSavePromptPosition()
        {
            GameSavePromptOff();
            GameSavePromptOn();
        }

        private void AdjustPlayerSelectPosition()
        {
            PlayerSelectOff();
            PlayerSelectOn();
        }
    }
}
