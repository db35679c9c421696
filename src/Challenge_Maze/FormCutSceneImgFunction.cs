/*
 * Shows one image file in a picture box, or GetImg's fallback picture.
 */
using System.Windows.Forms;

namespace Challenge_Maze
{
    partial class Form1
    {
        private void ShowImgCutScene(PictureBox pBx, string ptf)
        {
            ShowImage(pBx, GetImg(ptf));
        }
    }
}
