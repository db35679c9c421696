/*
 * Builds file paths into the saved-game folders, reads numbered fields from text entries, and
 * creates the WinForms controls for the title, continue, save, turn-select and load screens. Each
 * path helper joins ptdGameState with the current player's number, and for room paths also a room
 * number, both formatted by GetStr_wZeroes with lengthOfNumForTxt digits and ended with txtExt.
 * The room helpers chain: the player file gives the current room number, and that room's file
 * gives the numbers of the rooms next to it. Each control builder reads its font, colours,
 * padding, spacing and text from the layout file at pttLayout, adds the controls to the form, and
 * then positions them relative to pBxRoom and the form width. MakePlayerFilesStart writes one
 * player file per filled-in name box and then copies maze rooms and secrets files into a folder
 * per player, so it must run before any room or player path is read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
 
namespace Challenge_Maze
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads the time field at a zero-based index of a '~'-separated cutscene part and scales
        /// it by the general time factor. The field is parsed as a double with the invariant
        /// culture, then rounded to an int before the multiply, e.g. "a~3~b" with index 1 gives 3
        /// times the factor. Convert.ToInt32 rounds halves to even, so "2.5" becomes 2 and "3.5"
        /// becomes 4.
        /// </summary>
        private static int GetTime_FromCutscenePart(string part, int index)
        {
            int time;
            try
            {
                // Any failure here, such as too few '~' fields, text that is not a number, or a
                // value too large for an int, goes to the catch below.
                time = Convert.ToInt32(Convert.ToDouble(part.Split('~')[index], CultureInfo.InvariantCulture)) *
                       GetInt_TimeFactor(pttGeneral, idgTmeGeneral);
            }
            catch (Exception)
            {
                // Each entry pairs a message piece with a flag that ErrMessageBox receives along
                // with it; the last piece is the only one passed false.
                List<object[]> lstObjErrMessages = new List<object[]>();
                lstObjErrMessages.Add(new object[] {errContactWebsite, true});
                lstObjErrMessages.Add(new object[] {errCutSceneTimeName, true});
                lstObjErrMessages.Add(new object[] {errCutSceneTime, true});
                lstObjErrMessages.Add(new object[] {part, true});
                lstObjErrMessages.Add(new object[] {errCutSceneTimeMiddle, true});
                // Reports the field position counted from one, so index 0 is shown as field 1.
                lstObjErrMessages.Add(new object[] {(index + 1).ToString(CultureInfo.InvariantCulture), true});
                lstObjErrMessages.Add(new object[] {errCutSceneTimeLast, false});

                ErrMessageBox(lstObjErrMessages, true);
                // The process ends here after the box is shown, so the value set next is never
                // returned to a caller.
                Environment.Exit(0);
                time = 10;
            }

            return time;
        }

        /// <summary>
        /// Returns 0 for an empty entry instead of letting the conversion throw. Other text goes
        /// through Convert.ToInt16, so values outside -32768..32767 or text that is not a number
        /// throw, even though the result is an int.
        /// </summary>
        private static int GetInt(string lineEntry)
        {
            if (lineEntry == "")
            {
                return 0;
            }

            return Convert.ToInt16(lineEntry);
        }

        /// <summary>
        /// Same as GetInt but converts through Convert.ToInt32, so the full int range is accepted.
        /// </summary>
        private static int GetInt32(string lineEntry)
        {
            if (lineEntry == "")
            {
                return 0;
            }

            return Convert.ToInt32(lineEntry);
        }

        /// <summary>
        /// Takes a one-based idx: idx 1 returns arry[0], and idx 3 returns arry[2]. An idx of 0 or
        /// past the array's end shows an error naming the file ptt, trimmed by PathTrim, and that
        /// index, then ends the process.
        /// </summary>
        private static string GetArryEntry(string[] arry, int idx, string ptt)
        {
            string entryAsString;
            try
            {
                // The index is shifted down by one here, so the error text below reports the
                // one-based number the caller passed.
                entryAsString = arry[idx - 1];
            }
            catch (Exception)
            {
                List<object[]> lstObjErrMessages = new List<object[]>();
                lstObjErrMessages.Add(new object[] {errContactWebsite, true});
                lstObjErrMessages.Add(new object[] {errArryEntryName, true});
                lstObjErrMessages.Add(new object[] {errArryEntry, true});
                lstObjErrMessages.Add(new object[] {PathTrim(ptt, "Data"), true});
                lstObjErrMessages.Add(new object[] {errArryEntryMiddle, true});
                lstObjErrMessages.Add(new object[] {idx.ToString(CultureInfo.InvariantCulture), true});
                lstObjErrMessages.Add(new object[] {errArrySecondFromLast, true});
                lstObjErrMessages.Add(new object[] {errArryEnd, false});

                ErrMessageBox(lstObjErrMessages, true);
                Environment.Exit(0);
                entryAsString = "";
            }

            return entryAsString;
        }

        /// <summary>
        /// Path of room roomNum inside the current player's folder, for a room other than the one
        /// the player stands in.
        /// </summary>
        private string GetStr_PttRoomOther(int roomNum)
        {
            string ptt = ptdGameState + "\\" + GetStr_wZeroes(lengthOfNumForTxt, currentPlayerNum) + "\\" +
                         GetStr_wZeroes(lengthOfNumForTxt, roomNum) + txtExt;
            return ptt;
        }

        /// <summary>
        /// Path of the room the current player is in. The room number comes from the idpLocationNum
        /// field of the player's own file, so that file must exist first.
        /// </summary>
        private string GetStr_PttRoom()
        {
            int roomNum = Get1DInt(GetStr_PttPlayer(), idpLocationNum);
            string ptt = ptdGameState + "\\" + GetStr_wZeroes(lengthOfNumForTxt, currentPlayerNum) + "\\" +
                         GetStr_wZeroes(lengthOfNumForTxt, roomNum) + txtExt;
            return ptt;
        }

        /// <summary>
        /// Maps a direction word to the field of the current room's file that holds the
        /// neighbouring room's number, then builds that neighbour's path. The direction is matched
        /// case-insensitively against north, east, west and south, so "NORTH" and "North" are
        /// treated alike. A word that matches none leaves idr at 0, which is then passed to
        /// Get1DInt as the field.
        /// </summary>
        private string GetStr_PttRoomAdjoined(string adjoinedDirection)
        {
            int idr = 0;
            if (adjoinedDirection.ToUpper() == north.ToUpper())
            {
                idr = idrNorthAdjoined;
            }

            if (adjoinedDirection.ToUpper() == east.ToUpper())
            {
                idr = idrEastAdjoined;
            }

            if (adjoinedDirection.ToUpper() == west.ToUpper())
            {
                idr = idrWestAdjoined;
            }

            if (adjoinedDirection.ToUpper() == south.ToUpper())
            {
                idr = idrSouthAdjoined;
            }

            // Two file reads happen here: the player file, inside GetStr_PttRoom, and then the
            // current room file, for the adjoining room number.
            return ptdGameState + "\\" + GetStr_wZeroes(lengthOfNumForTxt, currentPlayerNum) + "\\" +
                   GetStr_wZeroes(lengthOfNumForTxt, Get1DInt(GetStr_PttRoom(), idr)) + txtExt;
        }

        /// <summary>
        /// The player's file sits directly in ptdGameState, next to the player's folder of the same
        /// number, which holds the room copies.
        /// </summary>
        private static string GetStr_PttPlayer()
        {
            string ptt = ptdGameState + "\\" + GetStr_wZeroes(lengthOfNumForTxt, currentPlayerNum) + txtExt;
            return ptt;
        }

        /// <summary>
        /// A challenger's file lives in a folder of the same name, e.g. name "X" gives
        /// ptdChallengers\X\X plus txtExt.
        /// </summary>
        private string GetStr_PttChallenger(string name)
        {
            return ptdChallengers + "\\" + name + "\\" + name + txtExt;
        }

        /// <summary>
        /// Creates the New Game and Continue Game buttons, styled the same way and placed side by
        /// side.
        /// </summary>
        private void MakeBtnsTitle()
        {
            Button btnNewGame = new Button();
            btnNewGame.Font = GetFont(idlBtn, pttLayout);
            btnNewGame.BackColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedBgColorPos, idlBtn);
            btnNewGame.ForeColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedFontColorPos, idlBtn);
            btnNewGame.Padding = new Padding(Get1DInt(pttLayout, idlBtnPadding));
            btnNewGame.Name = "btnTitleNewGame";
            btnNewGame.TabStop = false;
            btnNewGame.Text = Get1D(pttLayout, idlTitleButtonNewGame);
            btnNewGame.UseVisualStyleBackColor = false;
            btnNewGame.AutoEllipsis = false;
            btnNewGame.AutoSize = true;
            btnNewGame.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnNewGame.FlatStyle = FlatStyle.Flat;
            btnNewGame.Click += btn_NewGame_Click;
            Controls.Add(btnNewGame);
            Button btnContinueGame = new Button();
            btnContinueGame.Font = GetFont(idlBtn, pttLayout);
            btnContinueGame.BackColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedBgColorPos, idlBtn);
            btnContinueGame.ForeColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedFontColorPos, idlBtn);
            btnContinueGame.Padding = new Padding(Get1DInt(pttLayout, idlBtnPadding));
            btnContinueGame.Name = "btnTitleContinueGame";
            btnContinueGame.TabStop = false;
            btnContinueGame.Text = Get1D(pttLayout, idlTitleButtonLoadGame);
            btnContinueGame.UseVisualStyleBackColor = false;
            btnContinueGame.AutoEllipsis = false;
            btnContinueGame.AutoSize = true;
            btnContinueGame.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnContinueGame.FlatStyle = FlatStyle.Flat;
            btnContinueGame.Click += btn_LoadGame_Click;
            Controls.Add(btnContinueGame);
            // The widths are read after AutoSize has fit each button to its text. The pair is
            // centred on the form by this combined width, which also counts one spacing unit.
            int width = btnContinueGame.Width + btnNewGame.Width + Get1DInt(pttLayout, idlHSpace);
            // The row sits 60 pixels below the room picture box, and the second button starts at
            // the first one's right edge on the same top line.
            btnNewGame.Location = new Point(Calc.CenterX(width, Width), pBxRoom.Bottom + 60);
            btnContinueGame.Location = new Point(btnNewGame.Right, btnNewGame.Top);
        }

        /// <summary>
        /// Creates a single Continue button placed near the lower right of the room picture.
        /// </summary>
        private void MakeBtnContinue()
        {
            Button btnContinue = new Button();
            btnContinue.Font = GetFont(idlBtn, pttLayout);
            btnContinue.BackColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedBgColorPos, idlBtn);
            btnContinue.ForeColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedFontColorPos, idlBtn);
            btnContinue.Padding = new Padding(Get1DInt(pttLayout, idlBtnPadding));
            btnContinue.Name = "btnContinue";
            btnContinue.TabIndex = 32;
            btnContinue.TabStop = false;
            btnContinue.Text = Get1D(pttLayout, idlBtnContinue);
            btnContinue.UseVisualStyleBackColor = false;
            btnContinue.AutoEllipsis = false;
            btnContinue.AutoSize = true;
            btnContinue.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnContinue.FlatStyle = FlatStyle.Flat;
            btnContinue.Click += btn_Continue_Click;
            Controls.Add(btnContinue);
            // Calc.LowerNumber picks between two right-aligned candidates. One is set against
            // pBxRoom's right edge, minus the button width, one spacing unit and 3 pixels. The
            // other is set against the form's client width, minus the button width, one spacing
            // unit and 58 pixels.
            int x = Calc.LowerNumber(pBxRoom.Right - btnContinue.Width - Get1DInt(pttLayout, idlHSpace) - 3,
                ClientSize.Width - btnContinue.Width - Get1DInt(pttLayout, idlHSpace) - 58);
            btnContinue.Location = new Point(x, pBxRoom.Bottom + 140 - btnContinue.Height / 2);
        }

        /// <summary>
        /// Creates a one-line prompt that asks whether to save first: a label and its button, then
        /// a second label and its button, laid out left to right above the room picture.
        /// </summary>
        private void MakeGameSavePrompt()
        {
            Label lblSave1st = new Label();
            lblSave1st.Font = GetFont(idlLbl, pttLayout);
            lblSave1st.BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl);
            lblSave1st.ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl);
            lblSave1st.AutoSize = true;
            lblSave1st.Name = "lblSave1st";
            lblSave1st.Text = Get1D(pttLayout, idlLblSave1st);
            Controls.Add(lblSave1st);
            Button btnSave1st = new Button();
            btnSave1st.Font = GetFont(idlBtn, pttLayout);
            btnSave1st.BackColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedBgColorPos, idlBtn);
            btnSave1st.ForeColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedFontColorPos, idlBtn);
            btnSave1st.Padding = new Padding(Get1DInt(pttLayout, idlBtnPadding));
            btnSave1st.Name = "btnSave1st";
            btnSave1st.TabIndex = 1;
            btnSave1st.TabStop = false;
            btnSave1st.Text = Get1D(pttLayout, idlBtnSave1st);
            btnSave1st.UseVisualStyleBackColor = false;
            btnSave1st.AutoEllipsis = false;
            btnSave1st.AutoSize = true;
            btnSave1st.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnSave1st.FlatStyle = FlatStyle.Flat;
            btnSave1st.Click += btn_Save1st_Click;
            Controls.Add(btnSave1st);
            Label lblGameEndNow = new Label();
            lblGameEndNow.Font = GetFont(idlLbl, pttLayout);
            lblGameEndNow.BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl);
            lblGameEndNow.ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl);
            lblGameEndNow.AutoSize = true;
            lblGameEndNow.Name = "lblGameEndNow";
            lblGameEndNow.Text = Get1D(pttLayout, idlLblGameEndNow);
            Controls.Add(lblGameEndNow);
            Button btnGameEndNow = new Button();
            btnGameEndNow.Font = GetFont(idlBtn, pttLayout);
            btnGameEndNow.BackColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedBgColorPos, idlBtn);
            btnGameEndNow.ForeColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedFontColorPos, idlBtn);
            btnGameEndNow.Padding = new Padding(Get1DInt(pttLayout, idlBtnPadding));
            btnGameEndNow.Name = "btnGameEndNow";
            btnGameEndNow.TabIndex = 2;
            btnGameEndNow.TabStop = false;
            btnGameEndNow.Text = Get1D(pttLayout, idlBtnEndGameNow);
            btnGameEndNow.UseVisualStyleBackColor = false;
            btnGameEndNow.AutoEllipsis = false;
            btnGameEndNow.AutoSize = true;
            btnGameEndNow.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnGameEndNow.FlatStyle = FlatStyle.Flat;
            btnGameEndNow.Click += btn_GameEndNow_Click;
            Controls.Add(btnGameEndNow);
            // The centring width sums all four controls plus ten spacing units. The gaps actually
            // placed below are one unit, six units and one unit.
            int width = lblSave1st.Width + btnSave1st.Width + lblGameEndNow.Width + btnGameEndNow.Width +
                        Get1DInt(pttLayout, idlHSpace) * 10;
            // Each later control is placed to the right of the one before it. Its top is the
            // previous control's top, offset by Calc.CenterY of the two heights, so it lines up
            // vertically with its neighbour.
            lblSave1st.Location = new Point(Calc.CenterX(width, Width),
                pBxRoom.Top - 25 + Calc.CenterY(lblSave1st.Height, 0));
            btnSave1st.Location = new Point(lblSave1st.Right + Get1DInt(pttLayout, idlHSpace),
                lblSave1st.Top + Calc.CenterY(btnSave1st.Height, lblSave1st.Height));
            lblGameEndNow.Location = new Point(btnSave1st.Right + Get1DInt(pttLayout, idlHSpace) * 6,
                btnSave1st.Top + Calc.CenterY(lblGameEndNow.Height, btnSave1st.Height));
            btnGameEndNow.Location = new Point(lblGameEndNow.Right + Get1DInt(pttLayout, idlHSpace),
                lblGameEndNow.Top + Calc.CenterY(btnGameEndNow.Height, lblGameEndNow.Height));
        }

        /// <summary>
        /// Writes one player file per non-empty name box, then sets up a folder for every player
        /// file found. The shared template at pttDefaultPlayer is edited in place and copied for
        /// each player, so its fields carry over between copies.
        /// </summary>
        private void MakePlayerFilesStart()
        {
            int x = 0;
            // x counts every box whose name contains "Name", empty ones included. This ties the
            // player file number and the level box cmBxChallengeLevel{x+1} to the box's position
            // among those text boxes in Controls, not to how many names were filled in. For
            // example, if the first box is empty and the second is filled, the second player's
            // file is numbered 2.
            foreach (TextBox txtPlayerName in Controls.OfType<TextBox>())
            {
                if (txtPlayerName.Name.Contains("Name"))
                {
                    if (txtPlayerName.Text != "")
                    {
                        foreach (ComboBox cboBox in Controls.OfType<ComboBox>())
                        {
                            if (cboBox.Name ==
                                "cmBxChallengeLevel" + (x + 1).ToString(CultureInfo.InvariantCulture))
                            {
                                if (cboBox.Text != "")
                                {
                                    Write1D(idpChallengeFactor, cboBox.Text, pttDefaultPlayer);
                                }
                            }
                        }

                        Write1D(idpName, txtPlayerName.Text, pttDefaultPlayer);
                        // The whole edited template is copied out as the player's file,
                        // ptdGameState plus the number x+1 and txtExt.
                        WriteFileAllLines(
                            ptdGameState + "\\" + GetStr_wZeroes(lengthOfNumForTxt, x + 1) + txtExt,
                            ReadFileAllLines(pttDefaultPlayer));
                    }

                    x++;
                }
            }

            // Sets the template back to an empty name and a challenge factor of "1" once every
            // player file has been written.
            Write1D(idpName, "", pttDefaultPlayer);
            Write1D(idpChallengeFactor, "1", pttDefaultPlayer);
            // Players are taken from the files now in ptdGameState, so they must be written above
            // before this scan. totalPlayersNum is raised from its current value, not reset, so it
            // must start at 0 here to match the number of files.
            FileInfo[] fileInfArryPlayers = GetFileInfo(ptdGameState);
            foreach (FileInfo player in fileInfArryPlayers)
            {
                totalPlayersNum++;
                // The player's folder takes the file name without its extension, which matches the
                // folder part used by the room path helpers.
                Directory.CreateDirectory(PathForSystem(ptdGameState + "\\" + GetStrArry_NameAndExt(player.Name)[0]));
                FileInfo[] fileInfArryRoom = GetFileInfo(ptdMazes + "\\" + globalMazeType);
                foreach (FileInfo room in fileInfArryRoom)
                {
                    // Every room file of the chosen maze type is copied into the player's folder
                    // with overwrite on. Each player therefore gets a private copy of the rooms to
                    // change.
                    Copy.CpyFile(room.FullName, PathForSystem(ptdGameState + "\\" + GetStrArry_NameAndExt(player.Name)[0] + "\\" + room.Name), true);
                }

                Directory.CreateDirectory(PathForSystem(ptdGameState + "\\" + GetStrArry_NameAndExt(player.Name)[0] + "\\Secrets Behavior"));
                // Sets the secrets source paths read by the two copies below.
                AssignSecretPaths();
                // File.Copy is called without overwrite, so it throws if the target file already
                // exists in this player's Secrets Behavior folder.
                File.Copy(PathForSystem(pttSecretsSource),
                    PathForSystem(ptdGameState + "\\" + GetStrArry_NameAndExt(player.Name)[0] + "\\Secrets Behavior\\Secrets.txt"));
                File.Copy(PathForSystem(pttSecretsRecoveredSource),
                    PathForSystem(ptdGameState + "\\" + GetStrArry_NameAndExt(player.Name)[0] + "\\Secrets Behavior\\" +
                    _secretsRecovered + txtExt));
            }

            // Copies the maze's Persistent Info folder to ptdPersistentInfo once, after all
            // players are set up.
            MakeDirectoryContents(ptdMazes + "\\" + globalMazeType + "\\" + "Persistent Info", ptdPersistentInfo);
        }

        /// <summary>
        /// Creates the turn bar: a label naming the current player, a group of numbered radio
        /// buttons with one per player, and a button. The bar is laid out as one centred row above
        /// the room picture.
        /// </summary>
        private void MakePlayerSelect()
        {
            Label lblTurn = new Label();
            lblTurn.Font = GetFont(idlLbl, pttLayout);
            lblTurn.BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl);
            lblTurn.ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl);
            lblTurn.AutoSize = true;
            lblTurn.Name = "lblTurn";
            // Text is the layout prefix, the player number, a separator and the name read from the
            // current player's file, joined by spaces.
            lblTurn.Text = Get1D(pttLayout, idlLblPrefixCurrentPlayer) + " " +
                           currentPlayerNum.ToString(CultureInfo.InvariantCulture) + " " +
                           Get1D(pttLayout, idlLblTurnTextSeparator) + " " +
                           Get1D(GetStr_PttPlayer(), idpName);
            Controls.Add(lblTurn);
            GroupBox gBxTurn = new GroupBox();
            gBxTurn.Font = GetFont(idlGrp, pttLayout);
            gBxTurn.BackColor = GetColor_Nested(Get1D(pttLayout, idlGrp), nestedBgColorPos, idlGrp);
            gBxTurn.ForeColor = GetColor_Nested(Get1D(pttLayout, idlGrp), nestedFontColorPos, idlGrp);
            gBxTurn.Name = "gBxTurn";
            gBxTurn.TabIndex = 1;
            gBxTurn.TabStop = false;
            gBxTurn.Text = "";
            Controls.Add(gBxTurn);
            Button btnTurn = new Button();
            btnTurn.Font = GetFont(idlBtn, pttLayout);
            btnTurn.BackColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedBgColorPos, idlBtn);
            btnTurn.ForeColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedFontColorPos, idlBtn);
            btnTurn.Padding = new Padding(Get1DInt(pttLayout, idlBtnPadding));
            btnTurn.Name = "btnTurn";
            btnTurn.TabStop = false;
            btnTurn.Text = Get1D(pttLayout, idlBtnTurn);
            btnTurn.UseVisualStyleBackColor = false;
            btnTurn.AutoEllipsis = false;
            btnTurn.AutoSize = true;
            btnTurn.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnTurn.FlatStyle = FlatStyle.Flat;
            btnTurn.Click += btn_Turn_Click;
            Controls.Add(btnTurn);
            int posXRBtn = 20;
            // Buttons are numbered 1 to totalPlayersNum, so MakePlayerFilesStart or a load must
            // have set that count first. A count of 0 leaves the group box at its default size
            // with no buttons.
            for (int x = 1; x <= totalPlayersNum; x++)
            {
                RadioButton rBtTurn = new RadioButton();
                rBtTurn.Name = "rBtTurn" + x.ToString(CultureInfo.InvariantCulture);
                rBtTurn.BackColor = GetColor_Nested(Get1D(pttLayout, idlGrp), nestedBgColorPos, idlGrp);
                rBtTurn.TabIndex = 0;
                rBtTurn.TabStop = true;
                rBtTurn.Text = x.ToString(CultureInfo.InvariantCulture);
                rBtTurn.AutoSize = true;
                rBtTurn.AutoEllipsis = false;
                rBtTurn.UseVisualStyleBackColor = true;
                Controls.Add(rBtTurn);
                // Adding the button to the group box takes it out of the form's own Controls,
                // because a WinForms control has only one parent.
                gBxTurn.Controls.Add(rBtTurn);
                // The box is resized each pass from the latest button's width. With three buttons
                // 30 pixels wide, the buttons sit at x 20, 50 and 80 and the box ends 125 pixels
                // wide.
                gBxTurn.Width = rBtTurn.Width * x + 35;
                gBxTurn.Height = rBtTurn.Height + 23;
                rBtTurn.Location = new Point(posXRBtn, 18);
                posXRBtn += rBtTurn.Width;
            }

            // The row is centred on the summed widths alone. The two spacing gaps added below are
            // not counted.
            int width = lblTurn.Width + gBxTurn.Width + btnTurn.Width;
            lblTurn.Location = new Point(Calc.CenterX(width, Width),
                pBxRoom.Top - 25 + Calc.CenterY(lblTurn.Height, 0));
            // The group box is raised 6 pixels more than plain centring against the label would
            // place it.
            gBxTurn.Location = new Point(lblTurn.Right + Get1DInt(pttLayout, idlHSpace),
                lblTurn.Top - 6 + Calc.CenterY(gBxTurn.Height, lblTurn.Height));
            btnTurn.Location = new Point(gBxTurn.Right + Get1DInt(pttLayout, idlHSpace),
                lblTurn.Top + Calc.CenterY(btnTurn.Height, lblTurn.Height) + 1);
        }

        /// <summary>
        /// Creates the load prompt: a label, a masked text box of at most 25 characters, and a Load
        /// button. The label is centred 33 pixels below the room picture, and the box and button
        /// are centred as a pair 25 pixels below the label.
        /// </summary>
        private void MakeGameLoad()
        {
            Label lblLoad = new Label();
            lblLoad.Font = GetFont(idlLbl, pttLayout);
            lblLoad.BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl);
            lblLoad.ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl);
            lblLoad.AutoSize = true;
            lblLoad.Name = "lblLoad";
            lblLoad.Text = Get1D(pttLayout, idlLblSaveGame);
            Controls.Add(lblLoad);
            TextBox tBxLoad = new TextBox();
            tBxLoad.Font = GetFont(idlBox, pttLayout);
            tBxLoad.ForeColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedFontColorPos, idlBox);
            tBxLoad.BackColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedBgColorPos, idlBox);
            tBxLoad.Name = "tBxLoad";
            tBxLoad.Width = Get1DInt(pttLayout, idlBoxPassWidth);
            tBxLoad.MaxLength = 25;
            tBxLoad.TabIndex = 1;
            // The masking character comes from the layout file, so what is typed is hidden.
            tBxLoad.PasswordChar = Get1DChar(pttLayout, idlpasswordChar);
            Controls.Add(tBxLoad);
            Button btnLoad = new Button();
            btnLoad.Font = GetFont(idlBtn, pttLayout);
            btnLoad.BackColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedBgColorPos, idlBtn);
            btnLoad.ForeColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedFontColorPos, idlBtn);
            btnLoad.Padding = new Padding(Get1DInt(pttLayout, idlBtnPadding));
            btnLoad.Name = "btnLoad";
            btnLoad.TabStop = false;
            btnLoad.Text = Get1D(pttLayout, idlBtnLoad);
            btnLoad.UseVisualStyleBackColor = false;
            btnLoad.AutoEllipsis = false;
            btnLoad.AutoSize = true;
            btnLoad.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnLoad.FlatStyle = FlatStyle.Flat;
            btnLoad.TabIndex = 2;
            btnLoad.Click += btn_Load_Click;
            Controls.Add(btnLoad);
            lblLoad.Location = new Point(Calc.CenterX(lblLoad.Width, Width), pBxRoom.Bottom + 33);
            tBxLoad.Location = new Point(
                Calc.CenterX(tBxLoad.Width + Get1DInt(pttLayout, idlHSpace) + btnLoad.Width, Width), lblLoad.Bottom + 25);
            btnLoad.Location = new Point(tBxLoad.Right + Get1DInt(pttLayout, idlHSpace),
                tBxLoad.Top + Calc.CenterY(btnLoad.Height, tBxLoad.Height));
            // Focus is set after the controls are placed, so typing goes straight into the box.
            tBxLoad.Focus();
            tBxLoad.Refresh();
        }

    }
}
