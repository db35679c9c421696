using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Text;
using System.Windows.Forms;
using static Challenge_Maze.Properties.Resources;

namespace Challenge_Maze

{
    public partial class Form1 : Form
    {
        #region Constants, Fields, and Enumerations
        private static bool saveInProgress = false;
        public static readonly string programOnlyMazeFiles = "_programONLYMazeFiles";
        public static readonly string programOnlyFiles = "_programONLYFiles";
        public static readonly string _secretsRecovered = "_Secrets Recovered";
        private static int currentPlayerNum = 1;
        private static int totalPlayersNum = 0;
        private static int numOfPlayersFinished = 0;
        private static string keyWebPageURL = "";
        private static string globalChallenge = "";
        private static string globalChallengeType = "";
        private static List<string> globalAnswer = new List<string>();

        public static bool isTitleScreen = true;

        #endregion Constants, Fields, and Enumerations

        /// <summary>
        /// Returns the part of a path that starts at the given folder.
        /// </summary>
        private static string PathTrim(string path, string firstFolderName)
        {
            string[] folders = path.Split('\\', System.IO.Path.DirectorySeparatorChar);
            bool folderFound = false;
            List<string> trimmedFolders = new List<string>();
            foreach (string folder in folders)
            {
                if (folder == firstFolderName)
                {
                    folderFound = true;
                }
                if (folderFound)
                {
                    trimmedFolders.Add(folder);
                }
            }
            return UnSplit(trimmedFolders.ToArray(), '\\');
        }

        /// <summary>
        /// Shortens each path in an exception message made of "text|path" parts separated by '*'.
        /// </summary>
        private static string PathTrimExcMesg(string excMsg)
        {
            string trimmedMessage = "";
            foreach (string messagePart in excMsg.Split('*'))
            {
                trimmedMessage += messagePart.Split('|')[0] + PathTrim(messagePart.Split('|')[1], "Data");
            }
            return trimmedMessage;
        }

        /// <summary>
        /// Returns the path with each '\' turned into the separator of the system the game runs on.
        /// </summary>
        private static string PathForSystem(string path)
        {
            return path.Replace('\\', System.IO.Path.DirectorySeparatorChar);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.lblChalkboard = new System.Windows.Forms.Label();
            this.pBxChallengerTop = new System.Windows.Forms.PictureBox();
            this.pBxSecret = new System.Windows.Forms.PictureBox();
            this.pBxDeco2Right = new System.Windows.Forms.PictureBox();
            this.pBxDeco2Left = new System.Windows.Forms.PictureBox();
            this.pBxDeco2Back = new System.Windows.Forms.PictureBox();
            this.pBxSceneTop = new System.Windows.Forms.PictureBox();
            this.pBxChestContentsFrontLeft = new System.Windows.Forms.PictureBox();
            this.pBxChestContentsFrontRight = new System.Windows.Forms.PictureBox();
            this.pBxChestContentsRearRight = new System.Windows.Forms.PictureBox();
            this.pBxChestContentsRearLeft = new System.Windows.Forms.PictureBox();
            this.pBxChestFrontLeft = new System.Windows.Forms.PictureBox();
            this.pBxChestFrontRight = new System.Windows.Forms.PictureBox();
            this.pBxChestRearRight = new System.Windows.Forms.PictureBox();
            this.pBxChestRearLeft = new System.Windows.Forms.PictureBox();
            this.pBxGameTop = new System.Windows.Forms.PictureBox();
            this.pBxDeco1Right = new System.Windows.Forms.PictureBox();
            this.pBxDeco1Left = new System.Windows.Forms.PictureBox();
            this.pBxDeco1Back = new System.Windows.Forms.PictureBox();
            this.pBxLightingShadow = new System.Windows.Forms.PictureBox();
            this.pBxLighting = new System.Windows.Forms.PictureBox();
            this.pBxChallenger = new System.Windows.Forms.PictureBox();
            this.pBxPassageLeft = new System.Windows.Forms.PictureBox();
            this.pBxPassageRight = new System.Windows.Forms.PictureBox();
            this.pBxPassageBack = new System.Windows.Forms.PictureBox();
            this.pBxRoom = new System.Windows.Forms.PictureBox();
            this.pBxTop = new System.Windows.Forms.PictureBox();
            this.pBxRoomTop = new System.Windows.Forms.PictureBox();
            this.pBxKeyF6Image = new System.Windows.Forms.PictureBox();
            this.pBxKeyF7Image = new System.Windows.Forms.PictureBox();
            this.pBxKeyF5Image = new System.Windows.Forms.PictureBox();
            this.pBxTitle = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChallengerTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxSecret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxDeco2Right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxDeco2Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxDeco2Back)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxSceneTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestContentsFrontLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestContentsFrontRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestContentsRearRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestContentsRearLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestFrontLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestFrontRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestRearRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestRearLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxGameTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxDeco1Right)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxDeco1Left)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxDeco1Back)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxLightingShadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxLighting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChallenger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxPassageLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxPassageRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxPassageBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxRoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxRoomTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxKeyF6Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxKeyF7Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxKeyF5Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // lblChalkboard
            // 
            this.lblChalkboard.AutoSize = true;
            this.lblChalkboard.ForeColor = System.Drawing.Color.Silver;
            this.lblChalkboard.Location = new System.Drawing.Point(1073, 1338);
            this.lblChalkboard.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblChalkboard.Name = "lblChalkboard";
            this.lblChalkboard.Size = new System.Drawing.Size(163, 29);
            this.lblChalkboard.TabIndex = 16;
            this.lblChalkboard.Text = "NO CAPTION";
            this.lblChalkboard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblChalkboard.Visible = false;
            // 
            // pBxChallengerTop
            // 
            this.pBxChallengerTop.BackColor = System.Drawing.Color.Transparent;
            this.pBxChallengerTop.Location = new System.Drawing.Point(0, 50);
            this.pBxChallengerTop.Margin = new System.Windows.Forms.Padding(0);
            this.pBxChallengerTop.Name = "pBxChallengerTop";
            this.pBxChallengerTop.Size = new System.Drawing.Size(1366, 500);
            this.pBxChallengerTop.TabIndex = 1;
            this.pBxChallengerTop.TabStop = false;
            // 
            // pBxSecret
            // 
            this.pBxSecret.BackColor = System.Drawing.Color.Transparent;
            this.pBxSecret.Location = new System.Drawing.Point(0, 50);
            this.pBxSecret.Margin = new System.Windows.Forms.Padding(0);
            this.pBxSecret.Name = "pBxSecret";
            this.pBxSecret.Size = new System.Drawing.Size(1366, 500);
            this.pBxSecret.TabIndex = 2;
            this.pBxSecret.TabStop = false;
            // 
            // pBxDeco2Right
            // 
            this.pBxDeco2Right.BackColor = System.Drawing.Color.Transparent;
            this.pBxDeco2Right.Location = new System.Drawing.Point(0, 50);
            this.pBxDeco2Right.Margin = new System.Windows.Forms.Padding(0);
            this.pBxDeco2Right.Name = "pBxDeco2Right";
            this.pBxDeco2Right.Size = new System.Drawing.Size(1366, 500);
            this.pBxDeco2Right.TabIndex = 3;
            this.pBxDeco2Right.TabStop = false;
            // 
            // pBxDeco2Left
            // 
            this.pBxDeco2Left.BackColor = System.Drawing.Color.Transparent;
            this.pBxDeco2Left.Location = new System.Drawing.Point(0, 50);
            this.pBxDeco2Left.Margin = new System.Windows.Forms.Padding(0);
            this.pBxDeco2Left.Name = "pBxDeco2Left";
            this.pBxDeco2Left.Size = new System.Drawing.Size(1366, 500);
            this.pBxDeco2Left.TabIndex = 4;
            this.pBxDeco2Left.TabStop = false;
            // 
            // pBxDeco2Back
            // 
            this.pBxDeco2Back.BackColor = System.Drawing.Color.Transparent;
            this.pBxDeco2Back.Location = new System.Drawing.Point(0, 50);
            this.pBxDeco2Back.Margin = new System.Windows.Forms.Padding(0);
            this.pBxDeco2Back.Name = "pBxDeco2Back";
            this.pBxDeco2Back.Size = new System.Drawing.Size(1366, 500);
            this.pBxDeco2Back.TabIndex = 5;
            this.pBxDeco2Back.TabStop = false;
            // 
            // pBxSceneTop
            // 
            this.pBxSceneTop.BackColor = System.Drawing.Color.Transparent;
            this.pBxSceneTop.Location = new System.Drawing.Point(0, 50);
            this.pBxSceneTop.Margin = new System.Windows.Forms.Padding(0);
            this.pBxSceneTop.Name = "pBxSceneTop";
            this.pBxSceneTop.Size = new System.Drawing.Size(1366, 500);
            this.pBxSceneTop.TabIndex = 6;
            this.pBxSceneTop.TabStop = false;
            // 
            // pBxChestContentsFrontLeft
            // 
            this.pBxChestContentsFrontLeft.BackColor = System.Drawing.Color.Transparent;
            this.pBxChestContentsFrontLeft.Location = new System.Drawing.Point(0, 50);
            this.pBxChestContentsFrontLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pBxChestContentsFrontLeft.Name = "pBxChestContentsFrontLeft";
            this.pBxChestContentsFrontLeft.Size = new System.Drawing.Size(1366, 500);
            this.pBxChestContentsFrontLeft.TabIndex = 7;
            this.pBxChestContentsFrontLeft.TabStop = false;
            // 
            // pBxChestContentsFrontRight
            // 
            this.pBxChestContentsFrontRight.BackColor = System.Drawing.Color.Transparent;
            this.pBxChestContentsFrontRight.Location = new System.Drawing.Point(0, 50);
            this.pBxChestContentsFrontRight.Margin = new System.Windows.Forms.Padding(0);
            this.pBxChestContentsFrontRight.Name = "pBxChestContentsFrontRight";
            this.pBxChestContentsFrontRight.Size = new System.Drawing.Size(1366, 500);
            this.pBxChestContentsFrontRight.TabIndex = 8;
            this.pBxChestContentsFrontRight.TabStop = false;
            // 
            // pBxChestContentsRearRight
            // 
            this.pBxChestContentsRearRight.BackColor = System.Drawing.Color.Transparent;
            this.pBxChestContentsRearRight.Location = new System.Drawing.Point(0, 50);
            this.pBxChestContentsRearRight.Margin = new System.Windows.Forms.Padding(0);
            this.pBxChestContentsRearRight.Name = "pBxChestContentsRearRight";
            this.pBxChestContentsRearRight.Size = new System.Drawing.Size(1366, 500);
            this.pBxChestContentsRearRight.TabIndex = 9;
            this.pBxChestContentsRearRight.TabStop = false;
            // 
            // pBxChestContentsRearLeft
            // 
            this.pBxChestContentsRearLeft.BackColor = System.Drawing.Color.Transparent;
            this.pBxChestContentsRearLeft.Location = new System.Drawing.Point(0, 50);
            this.pBxChestContentsRearLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pBxChestContentsRearLeft.Name = "pBxChestContentsRearLeft";
            this.pBxChestContentsRearLeft.Size = new System.Drawing.Size(1366, 500);
            this.pBxChestContentsRearLeft.TabIndex = 10;
            this.pBxChestContentsRearLeft.TabStop = false;
            // 
            // pBxChestFrontLeft
            // 
            this.pBxChestFrontLeft.BackColor = System.Drawing.Color.Transparent;
            this.pBxChestFrontLeft.Location = new System.Drawing.Point(0, 50);
            this.pBxChestFrontLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pBxChestFrontLeft.Name = "pBxChestFrontLeft";
            this.pBxChestFrontLeft.Size = new System.Drawing.Size(1366, 500);
            this.pBxChestFrontLeft.TabIndex = 11;
            this.pBxChestFrontLeft.TabStop = false;
            // 
            // pBxChestFrontRight
            // 
            this.pBxChestFrontRight.BackColor = System.Drawing.Color.Transparent;
            this.pBxChestFrontRight.Location = new System.Drawing.Point(0, 50);
            this.pBxChestFrontRight.Margin = new System.Windows.Forms.Padding(0);
            this.pBxChestFrontRight.Name = "pBxChestFrontRight";
            this.pBxChestFrontRight.Size = new System.Drawing.Size(1366, 500);
            this.pBxChestFrontRight.TabIndex = 12;
            this.pBxChestFrontRight.TabStop = false;
            // 
            // pBxChestRearRight
            // 
            this.pBxChestRearRight.BackColor = System.Drawing.Color.Transparent;
            this.pBxChestRearRight.Location = new System.Drawing.Point(0, 50);
            this.pBxChestRearRight.Margin = new System.Windows.Forms.Padding(0);
            this.pBxChestRearRight.Name = "pBxChestRearRight";
            this.pBxChestRearRight.Size = new System.Drawing.Size(1366, 500);
            this.pBxChestRearRight.TabIndex = 13;
            this.pBxChestRearRight.TabStop = false;
            // 
            // pBxChestRearLeft
            // 
            this.pBxChestRearLeft.BackColor = System.Drawing.Color.Transparent;
            this.pBxChestRearLeft.Location = new System.Drawing.Point(0, 50);
            this.pBxChestRearLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pBxChestRearLeft.Name = "pBxChestRearLeft";
            this.pBxChestRearLeft.Size = new System.Drawing.Size(1366, 500);
            this.pBxChestRearLeft.TabIndex = 14;
            this.pBxChestRearLeft.TabStop = false;
            // 
            // pBxGameTop
            // 
            this.pBxGameTop.BackColor = System.Drawing.Color.Transparent;
            this.pBxGameTop.Location = new System.Drawing.Point(0, 50);
            this.pBxGameTop.Margin = new System.Windows.Forms.Padding(0);
            this.pBxGameTop.Name = "pBxStackTop";
            this.pBxGameTop.Size = new System.Drawing.Size(1366, 500);
            this.pBxGameTop.TabIndex = 15;
            this.pBxGameTop.TabStop = false;
            // 
            // pBxDeco1Right
            // 
            this.pBxDeco1Right.BackColor = System.Drawing.Color.Transparent;
            this.pBxDeco1Right.Location = new System.Drawing.Point(0, 50);
            this.pBxDeco1Right.Margin = new System.Windows.Forms.Padding(0);
            this.pBxDeco1Right.Name = "pBxDeco1Right";
            this.pBxDeco1Right.Size = new System.Drawing.Size(1366, 500);
            this.pBxDeco1Right.TabIndex = 17;
            this.pBxDeco1Right.TabStop = false;
            // 
            // pBxDeco1Left
            // 
            this.pBxDeco1Left.BackColor = System.Drawing.Color.Transparent;
            this.pBxDeco1Left.Location = new System.Drawing.Point(0, 50);
            this.pBxDeco1Left.Margin = new System.Windows.Forms.Padding(0);
            this.pBxDeco1Left.Name = "pBxDeco1Left";
            this.pBxDeco1Left.Size = new System.Drawing.Size(1366, 500);
            this.pBxDeco1Left.TabIndex = 18;
            this.pBxDeco1Left.TabStop = false;
            // 
            // pBxDeco1Back
            // 
            this.pBxDeco1Back.BackColor = System.Drawing.Color.Transparent;
            this.pBxDeco1Back.Location = new System.Drawing.Point(0, 50);
            this.pBxDeco1Back.Margin = new System.Windows.Forms.Padding(0);
            this.pBxDeco1Back.Name = "pBxDeco1Back";
            this.pBxDeco1Back.Size = new System.Drawing.Size(1366, 500);
            this.pBxDeco1Back.TabIndex = 19;
            this.pBxDeco1Back.TabStop = false;
            // 
            // pBxLightingShadow
            // 
            this.pBxLightingShadow.BackColor = System.Drawing.Color.Transparent;
            this.pBxLightingShadow.Location = new System.Drawing.Point(0, 50);
            this.pBxLightingShadow.Margin = new System.Windows.Forms.Padding(0);
            this.pBxLightingShadow.Name = "pBxLightingShadow";
            this.pBxLightingShadow.Size = new System.Drawing.Size(1366, 500);
            this.pBxLightingShadow.TabIndex = 20;
            this.pBxLightingShadow.TabStop = false;
            // 
            // pBxLighting
            // 
            this.pBxLighting.BackColor = System.Drawing.Color.Transparent;
            this.pBxLighting.Location = new System.Drawing.Point(0, 50);
            this.pBxLighting.Margin = new System.Windows.Forms.Padding(0);
            this.pBxLighting.Name = "pBxLighting";
            this.pBxLighting.Size = new System.Drawing.Size(1366, 500);
            this.pBxLighting.TabIndex = 21;
            this.pBxLighting.TabStop = false;
            // 
            // pBxChallenger
            // 
            this.pBxChallenger.BackColor = System.Drawing.Color.Transparent;
            this.pBxChallenger.Location = new System.Drawing.Point(0, 50);
            this.pBxChallenger.Margin = new System.Windows.Forms.Padding(0);
            this.pBxChallenger.Name = "pBxChallenger";
            this.pBxChallenger.Size = new System.Drawing.Size(1366, 500);
            this.pBxChallenger.TabIndex = 22;
            this.pBxChallenger.TabStop = false;
            // 
            // pBxPassageLeft
            // 
            this.pBxPassageLeft.BackColor = System.Drawing.Color.Transparent;
            this.pBxPassageLeft.Location = new System.Drawing.Point(0, 50);
            this.pBxPassageLeft.Margin = new System.Windows.Forms.Padding(0);
            this.pBxPassageLeft.Name = "pBxPassageLeft";
            this.pBxPassageLeft.Size = new System.Drawing.Size(1366, 500);
            this.pBxPassageLeft.TabIndex = 23;
            this.pBxPassageLeft.TabStop = false;
            // 
            // pBxPassageRight
            // 
            this.pBxPassageRight.BackColor = System.Drawing.Color.Transparent;
            this.pBxPassageRight.Location = new System.Drawing.Point(0, 50);
            this.pBxPassageRight.Margin = new System.Windows.Forms.Padding(0);
            this.pBxPassageRight.Name = "pBxPassageRight";
            this.pBxPassageRight.Size = new System.Drawing.Size(1366, 500);
            this.pBxPassageRight.TabIndex = 24;
            this.pBxPassageRight.TabStop = false;
            // 
            // pBxPassageBack
            // 
            this.pBxPassageBack.BackColor = System.Drawing.Color.Transparent;
            this.pBxPassageBack.Location = new System.Drawing.Point(0, 50);
            this.pBxPassageBack.Margin = new System.Windows.Forms.Padding(0);
            this.pBxPassageBack.Name = "pBxPassageBack";
            this.pBxPassageBack.Size = new System.Drawing.Size(1366, 500);
            this.pBxPassageBack.TabIndex = 25;
            this.pBxPassageBack.TabStop = false;
            // 
            // pBxRoom
            // 
            this.pBxRoom.BackColor = System.Drawing.Color.Black;
            this.pBxRoom.Location = new System.Drawing.Point(0, 50);
            this.pBxRoom.Margin = new System.Windows.Forms.Padding(0);
            this.pBxRoom.Name = "pBxRoom";
            this.pBxRoom.Size = new System.Drawing.Size(1366, 500);
            this.pBxRoom.TabIndex = 26;
            this.pBxRoom.TabStop = false;
            // 
            // pBxTop
            // 
            this.pBxTop.BackColor = System.Drawing.Color.Transparent;
            this.pBxTop.Location = new System.Drawing.Point(0, 50);
            this.pBxTop.Margin = new System.Windows.Forms.Padding(0);
            this.pBxTop.Name = "pBxTop";
            this.pBxTop.Size = new System.Drawing.Size(1366, 500);
            this.pBxTop.TabIndex = 0;
            this.pBxTop.TabStop = false;
            // 
            // pBxRoomTop
            // 
            this.pBxRoomTop.BackColor = System.Drawing.Color.Transparent;
            this.pBxRoomTop.Location = new System.Drawing.Point(0, 50);
            this.pBxRoomTop.Margin = new System.Windows.Forms.Padding(0);
            this.pBxRoomTop.Name = "pBxRoomTop";
            this.pBxRoomTop.Size = new System.Drawing.Size(1366, 500);
            this.pBxRoomTop.TabIndex = 27;
            this.pBxRoomTop.TabStop = false;
            // 
            // pBxKeyF6Image
            // 
            this.pBxKeyF6Image.BackColor = System.Drawing.Color.Transparent;
            this.pBxKeyF6Image.Location = new System.Drawing.Point(0, 50);
            this.pBxKeyF6Image.Margin = new System.Windows.Forms.Padding(0);
            this.pBxKeyF6Image.Name = "pBxKeyF6Image";
            this.pBxKeyF6Image.Size = new System.Drawing.Size(1366, 500);
            this.pBxKeyF6Image.TabIndex = 28;
            this.pBxKeyF6Image.TabStop = false;
            // 
            // pBxKeyF7Image
            // 
            this.pBxKeyF7Image.BackColor = System.Drawing.Color.Transparent;
            this.pBxKeyF7Image.Location = new System.Drawing.Point(0, 50);
            this.pBxKeyF7Image.Margin = new System.Windows.Forms.Padding(0);
            this.pBxKeyF7Image.Name = "pBxKeyF7Image";
            this.pBxKeyF7Image.Size = new System.Drawing.Size(1366, 500);
            this.pBxKeyF7Image.TabIndex = 29;
            this.pBxKeyF7Image.TabStop = false;
            // 
            // pBxKeyF5Image
            // 
            this.pBxKeyF5Image.BackColor = System.Drawing.Color.Transparent;
            this.pBxKeyF5Image.Location = new System.Drawing.Point(0, 50);
            this.pBxKeyF5Image.Margin = new System.Windows.Forms.Padding(0);
            this.pBxKeyF5Image.Name = "pBxKeyF5Image";
            this.pBxKeyF5Image.Size = new System.Drawing.Size(1366, 500);
            this.pBxKeyF5Image.TabIndex = 30;
            this.pBxKeyF5Image.TabStop = false;
            // 
            // pBxTitle
            // 
            this.pBxTitle.BackColor = System.Drawing.Color.Transparent;
            this.pBxTitle.Location = new System.Drawing.Point(0, 50);
            this.pBxTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pBxTitle.Name = "pBxTitle";
            this.pBxTitle.Size = new System.Drawing.Size(1366, 500);
            this.pBxTitle.TabIndex = 31;
            this.pBxTitle.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1348, 713);
            this.Controls.Add(this.pBxTitle);
            this.Controls.Add(this.pBxKeyF5Image);
            this.Controls.Add(this.pBxKeyF7Image);
            this.Controls.Add(this.pBxKeyF6Image);
            this.Controls.Add(this.pBxRoomTop);
            this.Controls.Add(this.pBxTop);
            this.Controls.Add(this.pBxChallengerTop);
            this.Controls.Add(this.pBxSecret);
            this.Controls.Add(this.pBxDeco2Right);
            this.Controls.Add(this.pBxDeco2Left);
            this.Controls.Add(this.pBxDeco2Back);
            this.Controls.Add(this.pBxSceneTop);
            this.Controls.Add(this.pBxChestContentsFrontLeft);
            this.Controls.Add(this.pBxChestContentsFrontRight);
            this.Controls.Add(this.pBxChestContentsRearRight);
            this.Controls.Add(this.pBxChestContentsRearLeft);
            this.Controls.Add(this.pBxChestFrontLeft);
            this.Controls.Add(this.pBxChestFrontRight);
            this.Controls.Add(this.pBxChestRearRight);
            this.Controls.Add(this.pBxChestRearLeft);
            this.Controls.Add(this.pBxGameTop);
            this.Controls.Add(this.lblChalkboard);
            this.Controls.Add(this.pBxDeco1Right);
            this.Controls.Add(this.pBxDeco1Left);
            this.Controls.Add(this.pBxDeco1Back);
            this.Controls.Add(this.pBxLightingShadow);
            this.Controls.Add(this.pBxLighting);
            this.Controls.Add(this.pBxChallenger);
            this.Controls.Add(this.pBxPassageLeft);
            this.Controls.Add(this.pBxPassageRight);
            this.Controls.Add(this.pBxPassageBack);
            this.Controls.Add(this.pBxRoom);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(7);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = resources.GetString("$this.Text");
            ((System.ComponentModel.ISupportInitialize)(this.pBxChallengerTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxSecret)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxDeco2Right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxDeco2Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxDeco2Back)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxSceneTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestContentsFrontLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestContentsFrontRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestContentsRearRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestContentsRearLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestFrontLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestFrontRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestRearRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChestRearLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxGameTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxDeco1Right)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxDeco1Left)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxDeco1Back)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxLightingShadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxLighting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxChallenger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxPassageLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxPassageRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxPassageBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxRoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxRoomTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxKeyF6Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxKeyF7Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxKeyF5Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBxTitle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
