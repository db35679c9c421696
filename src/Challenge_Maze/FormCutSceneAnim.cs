/*
 * Plays a frame sequence in a picture box, with timing and options read from the animation
 * folder's details file, and blocks until it ends.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Challenge_Maze
{
    partial class Form1 
    {
        private void ShowAnim(PictureBox pBx, string ptdPathToAnim, Image[] animImgArry)
        {
            string meta  = ptdPathToAnim + "\\Animation Details.txt";
            // Fields 2, 5, 8 and 11 give frame time, repeat count, a still shown after the loop,
            // and a clear flag; 100 ms, 2 repeats and 5 frames take 1000 ms before the still.
            int frameTime = Get1DInt(meta, 2);
            int frameNum = Get1DInt(meta, 5);
            string pre = Get1D(meta, 8);
            string post = Get1D(meta, 11);
            Image preFrm = Properties.Resources.clear;
            if(pre != ""){
                preFrm = GetImg(ptdData + "\\" + pre);}
            for (int i = 0;i < frameNum; i++){
                ShowAnim_Core(pBx, animImgArry, frameTime);}
            if(pre != ""){
                ShowImage(pBx, preFrm);
                Wait(frameTime);}
            if(post.ToUpper() == yes.ToUpper()){
                ShowImageClear(pBx);}
        }

        private void ShowAnim_Core(PictureBox pBx, Image[] animArry, int frameTime)
        {
            foreach(Image frame in animArry){
                ShowImage(pBx, frame);
                Thread.Sleep(frameTime);}
        }
    }
}
