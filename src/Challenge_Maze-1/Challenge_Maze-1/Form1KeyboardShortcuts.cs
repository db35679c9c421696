using System.Windows.Forms;
using System.Drawing;
using System;

namespace Challenge_Maze 
{
    partial class Form1 {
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

        protected override void WndProc(ref Message message) { 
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
                if ((int)message.WParam == 1) {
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
