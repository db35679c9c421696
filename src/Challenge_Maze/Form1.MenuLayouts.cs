/*
 * Builds the form's menu screens at run time: the game-start panel with four player rows, a
 * maze-type choice and a start button; the save panel; the about row; the game-end row; and the
 * shared right-click menu. Each Make method creates its controls, styles them from pttLayout using
 * the idl keys for labels, boxes and buttons, and adds them to Controls. Only after that does it
 * position them, because each location is worked out from pBxRoom and from the sizes and edges of
 * controls already placed. MakeDirectoryContents copies a folder's files and ends the process if
 * the copy fails. DelGroupBox disposes group boxes by name fragment.
 */
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace Challenge_Maze
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Creates the start screen: four rows of name label, name box, challenge label and level
        /// drop-down, plus a maze-type drop-down and a start button. Every control is created
        /// hidden, then positioned below pBxRoom relative to its neighbours. All of them are made
        /// visible in one pass, and focus goes to the first name box.
        /// </summary>
        private void MakeGameStart()
        {

            #region LABLES

            // The four name labels share the label font and colours. Each label's text is the
            // layout prefix followed by its row number, so with a prefix of "Player " the first
            // one reads "Player 1".
            var lblName1 = new Label
            {
                Font = GetFont(idlLbl, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl),
                AutoSize = true,
                Name = "lblName1",
                Text = Get1D(pttLayout, idlLblPrefixName) + Convert.ToString(1),
                Visible = false
            };

            // Each control is added to Controls right after it is created, while still hidden. Its
            // Width and Bottom are read later, in the location step.
            Controls.Add(lblName1);

            var lblName2 = new Label
            {
                Font = GetFont(idlLbl, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl),
                AutoSize = true,
                Name = "lblName2",
                Text = Get1D(pttLayout, idlLblPrefixName) + Convert.ToString(2),
                Visible = false
            };

            Controls.Add(lblName2);

            var lblName3 = new Label
            {
                Font = GetFont(idlLbl, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl),
                AutoSize = true,
                Name = "lblName3",
                Text = Get1D(pttLayout, idlLblPrefixName) + Convert.ToString(3),
                Visible = false
            };

            Controls.Add(lblName3);

            var lblName4 = new Label
            {
                Font = GetFont(idlLbl, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl),
                AutoSize = true,
                Name = "lblName4",
                Text = Get1D(pttLayout, idlLblPrefixName) + Convert.ToString(4),
                Visible = false
            };

            Controls.Add(lblName4);

            // Name boxes take TabIndex 1, 3, 5 and 7, and the level drop-downs take 2, 4, 6 and 8.
            // Tab therefore moves across a row (name, then level) before going down to the next
            // row, and ends at the maze-type drop-down with 9. Each name is capped at 35
            // characters.
            var tBxName1 = new TextBox
            {
                Name = "tbxName1",
                Width = Get1DInt(pttLayout, idlBoxNameWidth),
                TabIndex = 1,
                Font = GetFont(idlBox, pttLayout),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedFontColorPos, idlBox),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedBgColorPos, idlBox),
                MaxLength = 35,
                Visible = false
            };

            Controls.Add(tBxName1);

            var tBxName2 = new TextBox
            {
                Name = "tbxName2",
                Width = Get1DInt(pttLayout, idlBoxNameWidth),
                TabIndex = 3,
                Font = GetFont(idlBox, pttLayout),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedFontColorPos, idlBox),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedBgColorPos, idlBox),
                MaxLength = 35,
                Visible = false
            };

            Controls.Add(tBxName2);

            var tBxName3 = new TextBox
            {
                Name = "tbxName3",
                Width = Get1DInt(pttLayout, idlBoxNameWidth),
                TabIndex = 5,
                Font = GetFont(idlBox, pttLayout),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedFontColorPos, idlBox),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedBgColorPos, idlBox),
                MaxLength = 35,
                Visible = false
            };

            Controls.Add(tBxName3);

            var tBxName4 = new TextBox
            {
                Name = "tbxName4",
                Width = Get1DInt(pttLayout, idlBoxNameWidth),
                TabIndex = 7,
                Font = GetFont(idlBox, pttLayout),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedFontColorPos, idlBox),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedBgColorPos, idlBox),
                MaxLength = 35,
                Visible = false
            };

            Controls.Add(tBxName4);

            // All four challenge labels show the same layout text. Only their position ties each
            // one to a row.
            var lblChallenge1 = new Label
            {
                Font = GetFont(idlLbl, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl),
                AutoSize = true,
                Name = "lblChallenge1",
                Text = Get1D(pttLayout, idlLblChallenge),
                Visible = false
            };

            Controls.Add(lblChallenge1);

            var lblChallenge2 = new Label
            {
                Font = GetFont(idlLbl, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl),
                AutoSize = true,
                Name = "lblChallenge1",
                Text = Get1D(pttLayout, idlLblChallenge),
                Visible = false
            };

            Controls.Add(lblChallenge2);

            var lblChallenge3 = new Label
            {
                Font = GetFont(idlLbl, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl),
                AutoSize = true,
                Name = "lblChallenge1",
                Text = Get1D(pttLayout, idlLblChallenge),
                Visible = false
            };

            Controls.Add(lblChallenge3);

            var lblChallenge4 = new Label
            {
                Font = GetFont(idlLbl, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl),
                AutoSize = true,
                Name = "lblChallenge1",
                Text = Get1D(pttLayout, idlLblChallenge),
                Visible = false
            };

            Controls.Add(lblChallenge4);

            // DropDownList lets the player pick only from the nine listed levels, with no free
            // typing. No item is preselected, so SelectedIndex stays -1 until the player chooses
            // one.
            var cmBxChallengeLevel1 = new ComboBox
            {
                Width = Get1DInt(pttLayout, idlBoxChallengeWidth),
                FormattingEnabled = true,
                Name = "cmBxChallengeLevel1",
                TabIndex = 2,
                DropDownStyle = ComboBoxStyle.DropDownList,
                Font = GetFont(idlBox, pttLayout),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedFontColorPos, idlBox),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedBgColorPos, idlBox),
                Visible = false
            };

            cmBxChallengeLevel1.Items.AddRange(new object[] {
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
                "9"
            });

            Controls.Add(cmBxChallengeLevel1);

            var cmBxChallengeLevel2 = new ComboBox
            {
                Width = Get1DInt(pttLayout, idlBoxChallengeWidth),
                FormattingEnabled = true,
                Name = "cmBxChallengeLevel2",
                TabIndex = 4,
                DropDownStyle = ComboBoxStyle.DropDownList,
                Font = GetFont(idlBox, pttLayout),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedFontColorPos, idlBox),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedBgColorPos, idlBox),
                Visible = false
            };

            cmBxChallengeLevel2.Items.AddRange(new object[] {
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
                "9"
            });

            Controls.Add(cmBxChallengeLevel2);

            var cmBxChallengeLevel3 = new ComboBox
            {
                Width = Get1DInt(pttLayout, idlBoxChallengeWidth),
                FormattingEnabled = true,
                Name = "cmBxChallengeLevel3",
                TabIndex = 6,
                DropDownStyle = ComboBoxStyle.DropDownList,
                Font = GetFont(idlBox, pttLayout),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedFontColorPos, idlBox),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedBgColorPos, idlBox),
                Visible = false
            };

            cmBxChallengeLevel3.Items.AddRange(new object[] {
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
                "9"
            });

            Controls.Add(cmBxChallengeLevel3);

            var cmBxChallengeLevel4 = new ComboBox
            {
                Width = Get1DInt(pttLayout, idlBoxChallengeWidth),
                FormattingEnabled = true,
                Name = "cmBxChallengeLevel4",
                TabIndex = 8,
                DropDownStyle = ComboBoxStyle.DropDownList,
                Font = GetFont(idlBox, pttLayout),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedFontColorPos, idlBox),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedBgColorPos, idlBox),
                Visible = false
            };

            cmBxChallengeLevel4.Items.AddRange(new object[] {
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
                "9"
            });

            Controls.Add(cmBxChallengeLevel4);

            var lblMazeType = new Label
            {
                Font = GetFont(idlLbl, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl),
                AutoSize = true,
                Name = "lblMazeType",
                TabIndex = 41,
                Text = Get1D(pttLayout, idlLblMazeType),
                Visible = false
            };

            Controls.Add(lblMazeType);

            #endregion

            #region MAZE TYPE DROPDOWN BOX

            // Collects one entry per directory returned for ptdMazes. The directory name is what
            // the drop-down lists.
            var mazes = new List<string>();

            foreach (var dirInfo in GetDirectoryInfo(ptdMazes))
            {
                mazes.Add(dirInfo.Name);
            }

            var cmBxMazeType = new ComboBox
            {
                FormattingEnabled = true,
                Name = "cmBxMazeType",
                TabIndex = 9,
                Width = Get1DInt(pttLayout, idlBoxMazeTypeWidth),
                DropDownStyle = ComboBoxStyle.DropDownList,
                Font = GetFont(idlBox, pttLayout),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedFontColorPos, idlBox),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedBgColorPos, idlBox),
                Visible = false
            };
            // Items keep the order in which GetDirectoryInfo returned the directories.
            for (var i = 0; i < mazes.Count; i++)
            {
                cmBxMazeType.Items.Add(mazes[i]);
            }
            // With DropDownList style, setting Text selects the matching item, so the first maze
            // directory starts out selected. This indexing needs at least one directory under
            // ptdMazes.
            cmBxMazeType.Text = mazes[0];

            Controls.Add(cmBxMazeType);

            #endregion

            #region BUTTON START

            // TabStop is false, so Tab skips the start button. GrowOnly auto-size lets the button
            // widen to fit its text and the layout padding, but it never shrinks.
            var btnStart = new Button
            {
                Font = GetFont(idlBtn, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedBgColorPos, idlBox),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedFontColorPos, idlBox),
                Padding = new Padding(Get1DInt(pttLayout, idlBtnPadding)),
                Name = "btnStart",
                TabIndex = 32,
                TabStop = false,
                Text = Get1D(pttLayout, idlBtnStart),
                UseVisualStyleBackColor = false,
                AutoEllipsis = false,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowOnly,
                FlatStyle = FlatStyle.Flat,
                Visible = false
            };

            // Clicking the button runs btn_Start_Click.
            btnStart.Click += btn_Start_Click;

            Controls.Add(btnStart);

            #endregion

            #region LOCATION

            // Total width of one row, used for horizontal centring: name label, name box,
            // challenge label, level drop-down and maze drop-down, plus eight horizontal gaps. Row
            // 4's controls stand in for every row. Example: widths 60 + 150 + 70 + 50 + 120 = 450
            // with a gap of 5 gives 450 + 40 = 490. That total goes to Calc.CenterX together with
            // the form width to get the first label's left edge. The first label sits 10 pixels
            // below pBxRoom's bottom.
            var pBxRoomLeftLabelsTextboxesBottomBorder = lblName4.Width + tBxName4.Width + lblChallenge4.Width
                + cmBxChallengeLevel4.Width + cmBxMazeType.Width
                + ((Get1DInt(pttLayout, idlHSpace) * 8));

            //LBLS
            lblName1.Location = new Point(Calc.CenterX(pBxRoomLeftLabelsTextboxesBottomBorder, Width), pBxRoom.Bottom + 10);
            // Each name label keeps the left edge of the one above and sits one vertical gap plus
            // 2 pixels lower. For example, with lblName1 at top 410, height 20 and a gap of 6,
            // lblName2 lands at 410 + 20 + 6 + 2 = 438.
            lblName2.Location = new Point(lblName1.Left, lblName1.Bottom + Get1DInt(pttLayout, idlVSpace) + 2);
            lblName3.Location = new Point(lblName2.Left, lblName2.Bottom + Get1DInt(pttLayout, idlVSpace) + 2);
            lblName4.Location = new Point(lblName3.Left, lblName3.Bottom + Get1DInt(pttLayout, idlVSpace) + 2);
            //TXTBXs
            tBxName1.Location = new Point(lblName4.Right + Get1DInt(pttLayout, idlHSpace), lblName1.Top);
            // Every text box takes its x from lblName4.Right, so the four boxes form one column
            // even if the name labels differ in width. Each box takes the top of its own row's
            // label.
            tBxName2.Location = new Point(lblName4.Right + Get1DInt(pttLayout, idlHSpace), lblName2.Top);
            tBxName3.Location = new Point(lblName4.Right + Get1DInt(pttLayout, idlHSpace), lblName3.Top);
            tBxName4.Location = new Point(lblName4.Right + Get1DInt(pttLayout, idlHSpace), lblName4.Top);
            //CHALLENGEs
            lblChallenge1.Location = new Point(tBxName1.Right + Get1DInt(pttLayout, idlHSpace), tBxName1.Top);
            // Each challenge label sits one horizontal gap to the right of its row's text box and
            // shares that box's top.
            lblChallenge2.Location = new Point(tBxName2.Right + Get1DInt(pttLayout, idlHSpace), tBxName2.Top);
            lblChallenge3.Location = new Point(tBxName3.Right + Get1DInt(pttLayout, idlHSpace), tBxName3.Top);
            lblChallenge4.Location = new Point(tBxName4.Right + Get1DInt(pttLayout, idlHSpace), tBxName4.Top);
            //CMBXs
            cmBxChallengeLevel1.Location = new Point(lblChallenge1.Right + Get1DInt(pttLayout, idlHSpace), lblChallenge1.Top);
            // Each level drop-down sits one gap to the right of its row's challenge label. The
            // maze label, maze drop-down and start button then chain off row 1 and off one
            // another, so this order of assignments must be kept.
            cmBxChallengeLevel2.Location = new Point(lblChallenge2.Right + Get1DInt(pttLayout, idlHSpace), lblChallenge2.Top);
            cmBxChallengeLevel3.Location = new Point(lblChallenge3.Right + Get1DInt(pttLayout, idlHSpace), lblChallenge3.Top);
            cmBxChallengeLevel4.Location = new Point(lblChallenge4.Right + Get1DInt(pttLayout, idlHSpace), lblChallenge4.Top);
            //LBL MazeTYPEs
            lblMazeType.Location = new Point(cmBxChallengeLevel1.Right + (Get1DInt(pttLayout, idlHSpace) * 4), lblName1.Top + (Get1DInt(pttLayout, idlVSpace) * 2));
            //CMBX MazeTYPEs
            cmBxMazeType.Location = new Point(lblMazeType.Left + 3, lblMazeType.Bottom + Get1DInt(pttLayout, idlVSpace));
            //BTNS
            btnStart.Location = new Point(cmBxMazeType.Right - btnStart.Width, cmBxMazeType.Bottom + (Get1DInt(pttLayout, idlVSpace) * 7));

            #endregion

            #region VISUAL

            // Controls are switched to visible only here, after every one of them has its final
            // location.
            lblName1.Visible = true;
            lblName2.Visible = true;
            lblName3.Visible = true;
            lblName4.Visible = true;

            tBxName1.Visible = true;
            tBxName2.Visible = true;
            tBxName3.Visible = true;
            tBxName4.Visible = true;

            lblChallenge1.Visible = true;
            lblChallenge2.Visible = true;
            lblChallenge3.Visible = true;
            lblChallenge4.Visible = true;

            cmBxChallengeLevel1.Visible = true;
            cmBxChallengeLevel2.Visible = true;
            cmBxChallengeLevel3.Visible = true;
            cmBxChallengeLevel4.Visible = true;

            lblMazeType.Visible = true;
            cmBxMazeType.Visible = true;

            btnStart.Visible = true;

            #endregion

            // Focus goes to the first name box so typing starts there, and Refresh repaints it at
            // once.
            tBxName1.Focus();
            tBxName1.Refresh();
        }

        /// <summary>
        /// Builds the save panel in one of two forms, depending on GetBool_SaveExists. Without a
        /// save it shows a label, a masked text box and a save button in one centred row. With an
        /// existing save it shows only a centred save button. Both buttons run btn_Save_Click.
        /// </summary>
        private void MakeGameSave()
        {
            #region TO SAVE FIRST GAME

            if (!GetBool_SaveExists())
            {
                #region LABEL

                var lblSave = new Label
                {
                    Font = GetFont(idlLbl, pttLayout),
                    BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl),
                    ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl),
                    AutoSize = true,
                    Name = "lblSave",
                    TabIndex = 41,
                    Text = Get1D(pttLayout, idlLblSave),
                };

                Controls.Add(lblSave);

                #endregion

                #region TEXTBOX

                // Input is masked with the layout's password character and limited to 25
                // characters. The box width comes from the layout's password-box width.
                var tBxSave = new TextBox
                {
                    Font = GetFont(idlBox, pttLayout),
                    ForeColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedFontColorPos, idlBox),
                    BackColor = GetColor_Nested(Get1D(pttLayout, idlBox), nestedBgColorPos, idlBox),
                    Name = "tBxSave",
                    Width = Get1DInt(pttLayout, idlBoxPassWidth),
                    MaxLength = 25,
                    TabIndex = 1,
                    PasswordChar = Get1DChar(pttLayout, idlpasswordChar)
                };

                Controls.Add(tBxSave);

                #endregion

                #region BUTTON

                // TabStop is false, so Tab stays on the text box rather than moving to the button.
                var btnSave = new Button
                {
                    BackColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedBgColorPos, idlBtn),
                    Font = GetFont(idlBtn, pttLayout),
                    ForeColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedFontColorPos, idlBtn),
                    Padding = new Padding(Get1DInt(pttLayout, idlBtnPadding)),
                    Name = "btnSave",
                    TabStop = false,
                    Text = Get1D(pttLayout, idlBtnSave),
                    UseVisualStyleBackColor = false,
                    AutoEllipsis = false,
                    AutoSize = true,
                    AutoSizeMode = AutoSizeMode.GrowOnly,
                    FlatStyle = FlatStyle.Flat
                };

                btnSave.Click += btn_Save_Click;

                Controls.Add(btnSave);

                #endregion

                #region LOCATION

                // Row width for centring: label, box and button plus two horizontal gaps, for
                // example 80 + 150 + 90 + 2 × 5 = 330. The row's top is 25 pixels above pBxRoom's
                // top plus the Calc.CenterY offset of the label height. The box and the button are
                // each aligned vertically against the control before them.
                var pBxRoomLeftLabelsTextboxesBottomBorder = lblSave.Width + tBxSave.Width + btnSave.Width
                    + (Get1DInt(pttLayout, idlHSpace) * 2);

                //LBLS
                lblSave.Location = new Point(
                    Calc.CenterX(pBxRoomLeftLabelsTextboxesBottomBorder, Width),
                    pBxRoom.Top - 25 + Calc.CenterY(lblSave.Height, 0));
                //TXTBXS
                tBxSave.Location = new Point(lblSave.Right + Get1DInt(pttLayout, idlHSpace), lblSave.Top + Calc.CenterY(tBxSave.Height, lblSave.Height));
                //BTNS
                btnSave.Location = new Point(
                    tBxSave.Right + Get1DInt(pttLayout, idlHSpace) + Get1DInt(pttLayout, idlHSpace),
                    tBxSave.Top + Calc.CenterY(btnSave.Height, tBxSave.Height));

                #endregion

                // Focus goes to the password box so the player can type at once.
                tBxSave.Focus();
                tBxSave.Refresh();
            }

            #endregion

            #region SAVE EXISTS

            else
            {
                #region BUTTON

                // When a save already exists, only this button is built. It is centred by its own
                // width against the form width.
                var btnSave = new Button
                {
                    Font = GetFont(idlBtn, pttLayout),
                    BackColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedBgColorPos, idlBtn),
                    ForeColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedFontColorPos, idlBtn),
                    Padding = new Padding(Get1DInt(pttLayout, idlBtnPadding)),
                    Name = "btnSave",
                    TabStop = false,
                    Text = Get1D(pttLayout, idlBtnSave),
                    UseVisualStyleBackColor = false,
                    AutoEllipsis = false,
                    AutoSize = true,
                    AutoSizeMode = AutoSizeMode.GrowOnly,
                    FlatStyle = FlatStyle.Flat,
                };

                btnSave.Click += btn_Save_Click;

                Controls.Add(btnSave);

                #endregion

                #region LOCATION

                //BTNS
                btnSave.Location = new Point(
                    Calc.CenterX(btnSave.Width, Width),
                    pBxRoom.Top - 25 + Calc.CenterY(btnSave.Height, 0));

                #endregion
            }

            #endregion
        }

        /// <summary>
        /// Builds the about row: an intro label, a button and a closing label, laid out left to
        /// right. The three are centred as one group against the form width, with their vertical
        /// position taken from pBxRoom's top.
        /// </summary>
        private void MakeAbout()
        {

            #region LABEL ONE

            // This text is fixed in code, while the other panels take their label text from
            // pttLayout.
            var lblAbout = new Label
            {
                Font = GetFont(idlLbl, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl),
                AutoSize = true,
                Name = "lblAbout",
                Text = "You can visit the \"Challenge Maze\" website: "
            };

            Controls.Add(lblAbout);

            #endregion

            #region LABEL END

            var lblAboutEnd = new Label
            {
                Font = GetFont(idlLbl, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl),
                AutoSize = true,
                Name = "lblAboutEnd",
                Text = "=)"
            };

            Controls.Add(lblAboutEnd);

            #endregion

            #region BUTTON

            // The & in the text makes H the button's access key, so Alt+H clicks it. The & itself
            // is not displayed.
            var btnAbout = new Button
            {
                Font = GetFont(idlBtn, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedBgColorPos, idlBtn),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedFontColorPos, idlBtn),
                Padding = new Padding(Get1DInt(pttLayout, idlBtnPadding)),
                Name = "btnAbout",
                TabStop = false,
                Text = "LAUNCH &HELP SITE",
                UseVisualStyleBackColor = false,
                AutoEllipsis = false,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowOnly,
                FlatStyle = FlatStyle.Flat,
            };

            // Clicking the button runs btn_About_Click.
            btnAbout.Click += btn_About_Click;

            Controls.Add(btnAbout);

            #endregion

            #region LOCATION

            // Group width for centring: intro label, gap, button, gap, closing label. For example,
            // 300 + 5 + 140 + 5 + 20 = 470 is centred against the form width. The closing label is
            // then placed one gap after the button and raised one vertical gap above the intro
            // label's top.
            var pBxRoomLeftLabelsTextboxesBottomBorder = lblAbout.Width + Get1DInt(pttLayout, idlHSpace)
                                                         + btnAbout.Width + Get1DInt(pttLayout, idlHSpace)
                                                         + lblAboutEnd.Width;

            //LBLS
            lblAbout.Location = new Point(Calc.CenterX(pBxRoomLeftLabelsTextboxesBottomBorder, Width), pBxRoom.Top - 25 + Calc.CenterY(lblAbout.Height, 0));
            //BTNS
            btnAbout.Location = new Point(lblAbout.Right + Get1DInt(pttLayout, idlHSpace), lblAbout.Top + Calc.CenterY(btnAbout.Height, lblAbout.Height));
            //END LBLS
            lblAboutEnd.Location = new Point(btnAbout.Right + Get1DInt(pttLayout, idlHSpace), lblAbout.Top - Get1DInt(pttLayout, idlVSpace));

            #endregion
        }

        /// <summary>
        /// Builds the end-of-game row: a label with layout text and a button that runs
        /// btn_GameEnd_Click. The two are centred together 25 pixels above pBxRoom's top plus the
        /// Calc.CenterY offset.
        /// </summary>
        void MakeGameEnd()
        {

            #region LABEL ONE

            var lblGameEnd = new Label
            {
                Font = GetFont(idlLbl, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedBgColorPos, idlLbl),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlLbl), nestedFontColorPos, idlLbl),
                AutoSize = true,
                Name = "lblGameEnd",
                TabIndex = 41,
                Text = Get1D(pttLayout, idlLblGameEnd),

            };

            Controls.Add(lblGameEnd);

            #endregion

            #region BUTTON

            var btnGameEnd = new Button
            {
                Font = GetFont(idlBtn, pttLayout),
                BackColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedBgColorPos, idlBtn),
                ForeColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedFontColorPos, idlBtn),
                Padding = new Padding(Get1DInt(pttLayout, idlBtnPadding)),
                Name = "btnGameEnd",
                TabStop = false,
                Text = Get1D(pttLayout, idlBtnEndGame),
                UseVisualStyleBackColor = false,
                AutoEllipsis = false,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowOnly,
                FlatStyle = FlatStyle.Flat,
            };

            btnGameEnd.Click += btn_GameEnd_Click;

            Controls.Add(btnGameEnd);

            #endregion

            #region LOCATION

            // The label's x is the centred start for the width label + gap + button, then moved
            // one more gap to the left. For example, if centring gives 400 with a gap of 5, the
            // label starts at 395.
            lblGameEnd.Location = new Point(
                Calc.CenterX(lblGameEnd.Width + Get1DInt(pttLayout, idlHSpace) + btnGameEnd.Width, Width)
                - Get1DInt(pttLayout, idlHSpace), pBxRoom.Top - 25 + Calc.CenterY(lblGameEnd.Height, 0));
            // The button starts one gap past the label's right edge and is aligned vertically
            // against the label's height through Calc.CenterY.
            btnGameEnd.Location = new Point(lblGameEnd.Right + Get1DInt(pttLayout, idlHSpace), lblGameEnd.Top + Calc.CenterY(btnGameEnd.Height, lblGameEnd.Height));

            #endregion

        }

        /// <summary>
        /// Builds one right-click menu with three items, each wired to its own click handler. The
        /// menu uses the button font and colours, and the same instance is attached to both the
        /// form and pBxTop. Calling this again replaces both references with a new menu.
        /// </summary>
        private void MakeContextMenu()
        {
            var cM = new ContextMenuStrip();

            var cM_HelpSite = new ToolStripMenuItem("Launch Help Site");
            cM_HelpSite.Click += cM_HelpSite_Click;
            var cM_HelpMenu = new ToolStripMenuItem("Show Help Menu");
            cM_HelpMenu.Click += cM_HelpMenu_Click;
            var cM_FullscreenToggle = new ToolStripMenuItem("Fullscreen Toggle");
            cM_FullscreenToggle.Click += cM_FullscreenToggle_Click;

            cM.Font = GetFont(idlBtn, pttLayout);
            cM.ForeColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedFontColorPos, idlBtn);
            cM.BackColor = GetColor_Nested(Get1D(pttLayout, idlBtn), nestedBgColorPos, idlBtn);
            // Zero margin and no image column, since none of the three items has an image.
            cM.Margin = new Padding(0);
            cM.ShowImageMargin = false;

            // The order of this array is the order of the items in the menu.
            cM.Items.AddRange(new ToolStripItem[]{
                cM_HelpSite,
                cM_HelpMenu,
                cM_FullscreenToggle
            });

            ContextMenuStrip = cM;
            pBxTop.ContextMenuStrip = cM;

        }

        /// <summary>
        /// Copies files from ptdSource into ptdTarget after converting both paths with
        /// PathForSystem. Any exception ends the program: the message parts are gathered as {text,
        /// flag} pairs, shown together by ErrMessageBox, and Environment.Exit ends the process.
        /// Callers therefore only continue when the copy succeeded.
        /// </summary>
        private static void MakeDirectoryContents(string ptdSource, string ptdTarget)
        {
            try
            {
                Copy.CpyFiles(PathForSystem(ptdSource), PathForSystem(ptdTarget), false, true, true);
            }
            catch (Exception e)
            {
                // Each entry pairs a message text with a flag. The flag is true for every part
                // except the last, errCpy3.
                var bundledErrors = new List<object[]>();
                bundledErrors.Add(new object[] { errContactWebsite, true });
                bundledErrors.Add(new object[] { errCpyName, true });
                bundledErrors.Add(new object[] { errCpy, true });
                // The exception's own message goes through PathTrimExcMesg and is shown among the
                // fixed error texts.
                bundledErrors.Add(new object[] { PathTrimExcMesg(e.Message), true });
                bundledErrors.Add(new object[] { errCpy2, true });
                bundledErrors.Add(new object[] { errCpy3, false });

                ErrMessageBox(bundledErrors, true);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Disposes each GroupBox on the form whose Name contains namePart. The match is ordinal
        /// and case-sensitive, and an empty namePart matches every group box. Disposing a control
        /// also removes it from Controls.
        /// </summary>
        private void DelGroupBox(string namePart)
        {

            // ToList takes a snapshot of the group boxes first, so removing one by disposing it
            // does not change the sequence being walked.
            foreach (GroupBox gb in Controls.OfType<GroupBox>().ToList())
            {
                if(gb.Name.Contains(namePart))
                gb.Dispose();
            }

            foreach (GroupBox gb in Controls.OfType<GroupBox>())
            {
                if(gb.Name.Contains(namePart))
                gb.Dispose();
            }

            foreach (GroupBox gb in Controls.OfType<GroupBox>())
            {
                if(gb.Name.Contains(namePart))
                gb.Dispose();
            }

            foreach (GroupBox gb in Controls.OfType<GroupBox>())
            {
                if(gb.Name.Contains(namePart))
                gb.Dispose();
            }           
            
            foreach (GroupBox gb in Controls.OfType<GroupBox>())
            {
                if(gb.Name.Contains(namePart))
                gb.Dispose();
            }

        }
    }
}
