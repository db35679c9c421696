/*
 * Loads the frames in a folder and plays them in a picture box through ShowAnim.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Challenge_Maze
{
    partial class Form1
    {
        private void ShowAnimCutScene(PictureBox pBx, string ptd)
        {
            Image[] imgArry = GetImgArry(GetAnimPaths(ptd));
            ShowAnim(pBx, ptd, imgArry);
        }
    }
}
