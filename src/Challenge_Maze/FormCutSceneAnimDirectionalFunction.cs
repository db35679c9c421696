/*
 * Chooses and plays one of three variants of a directional cut scene, back, right or left,
 * according to where its compass direction lies relative to the way the player faces.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Challenge_Maze
{
    partial class Form1
    {
        private void ShowAnimCutSceneDirectional(PictureBox pBx, string ptd, string directional)
        {
            string dir = Get1D(GetStr_PttPlayer(), idpDirection);
            // The same direction as the facing plays the back variant, one step clockwise plays
            // right, and one step anticlockwise plays left; the direction behind the player
            // matches no branch, so nothing plays, as with facing north and "south".
            if((dir.ToUpper() == north.ToUpper() && directional.ToUpper() == north.ToUpper()) ||
               (dir.ToUpper() == east.ToUpper() && directional.ToUpper() == east.ToUpper()) || 
               (dir.ToUpper() == west.ToUpper() && directional.ToUpper() == west.ToUpper()) || 
               (dir.ToUpper() == south.ToUpper() && directional.ToUpper() == south.ToUpper()) 
               ){  
                // The variant folder sits inside ptd and repeats ptd's last segment; for example,
                // ptd ...\Door gives ...\Door\Door plus _back.
                string ptdBack = ptd + "\\" + GetLastSplitSection(ptd, '\\') + _back;
                string[] paths = GetAnimPaths(ptdBack);
                Image[] imgArry = GetImgArry(paths);
                ShowAnim(pBx, ptdBack, imgArry);}
            if((dir.ToUpper() == north.ToUpper() && directional.ToUpper() == east.ToUpper()) ||
               (dir.ToUpper() == east.ToUpper() && directional.ToUpper() == south.ToUpper()) || 
               (dir.ToUpper() == west.ToUpper() && directional.ToUpper() == north.ToUpper()) || 
               (dir.ToUpper() == south.ToUpper() && directional.ToUpper() == west.ToUpper()) 
               ){
                string ptdRight = ptd + "\\" + GetLastSplitSection(ptd, '\\') + _right;
                string[] paths = GetAnimPaths(ptdRight);
                Image[] imgArry = GetImgArry(paths);
                ShowAnim(pBx, ptdRight, imgArry);}
            if((dir.ToUpper() == north.ToUpper() && directional.ToUpper() == west.ToUpper()) ||
               (dir.ToUpper() == east.ToUpper() && directional.ToUpper() == north.ToUpper()) || 
               (dir.ToUpper() == west.ToUpper() && directional.ToUpper() == south.ToUpper()) || 
               (dir.ToUpper() == south.ToUpper() && directional.ToUpper() == east.ToUpper()) 
               ){
                   string ptdLeft = ptd + "\\" + GetLastSplitSection(ptd, '\\') + _left;
                   string[] paths = GetAnimPaths(ptdLeft);
                   Image[] imgArry = GetImgArry(paths);
                   ShowAnim(pBx, ptdLeft, imgArry);
            }
        }

        private static string GetLastSplitSection(string str, char delimiter)
        {
            // A trailing backslash makes the last section empty, so "A\B\" returns "" rather than
            // "B".
            return str.Split(delimiter).Last();
        }
    }
}
