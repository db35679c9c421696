/*
 * Switches the chalkboard label between a normal style and a math style. Both read font,
 * background and text colour from one field of the maze-general table, differing only in which
 * field, with the colours taken from nested positions inside that field's text.
 */
using System.Drawing;

namespace Challenge_Maze
{
    partial class Form1
    {
        private void ChalkboardAppearanceNormal()
        {
            lblChalkboard.Font = GetFont(idmgFontCbd, pttMazeGeneral);
            lblChalkboard.BackColor = GetColor_Nested(Get1D(pttMazeGeneral, idmgFontCbd), nestedBgColorPos, idlLbl);
            lblChalkboard.ForeColor = GetColor_Nested(Get1D(pttMazeGeneral, idmgFontCbd), nestedFontColorPos, idlLbl);
        }

        private void ChalkboardAppearanceMathOperations()
        {
            lblChalkboard.Font = GetFont(idmgFontCbdMath, pttMazeGeneral);
            lblChalkboard.BackColor = GetColor_Nested(Get1D(pttMazeGeneral, idmgFontCbdMath), nestedBgColorPos, idlLbl);
            lblChalkboard.ForeColor = GetColor_Nested(Get1D(pttMazeGeneral, idmgFontCbdMath), nestedFontColorPos, idlLbl);
        }
    }
}
