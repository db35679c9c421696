/*
 * Loads pictures and sound clips from the game's data folders onto the stage's layered picture
 * boxes and through SoundPlayer. A file locked by its writer is retried briefly, and a file that
 * cannot be read produces an error message plus a built-in fallback resource. Stack_pBx nests the
 * picture boxes inside pBxRoom so transparent layers show the ones beneath. Timing is done by
 * blocking the UI thread with Thread.Sleep, so sounds, animations and waits run strictly one after
 * another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.Threading;
using System.IO;
using System.Windows.Forms;

namespace Challenge_Maze
{
    partial class Form1
    {
        private void DelStartScene()
        {
            // Takes down the start and load menus before clearing the title picture, leaving the
            // stage empty for the next scene.
            GameStartOff();
            GameLoadOff();
            ShowImageClear(pBxTitle);
        }

        private static void DelDirectoryContents(string ptd)
        {
            try{
                // Any exception from either call is caught below and ends the whole program.
                Delete.DelFolderContents(PathForSystem(ptd));
                Delete.DelFolderContents(PathForSystem(ptd));
            }
            catch(Exception exc) 
            {
                // Each entry pairs a message part with a flag; every flag is true except the one
                // on the last entry, and the list is passed on in this order.
                List<object[]> errArry = new List<object[]>();
                errArry.Add(new object[] { errContactWebsite, true });
                errArry.Add(new object[] { errDelName, true });
                errArry.Add(new object[] { errDel, true });
                errArry.Add(new object[] { PathTrimExcMesg(exc.Message), true });
                errArry.Add(new object[] { errDel2, true });
                errArry.Add(new object[] { errDel3, false });

                if(saveInProgress) MessageBox.Show(saveInProgessErrorText);

                ErrMessageBox(errArry, true);
                // Ends the process with exit code 0, so the caller never gets control back.
                Environment.Exit(0);
            }
        }

        private void ShowStartupScene()
        {
            // Title image and sound file names come from the general table; a delay of 0 means
            // neither PlaySound nor PlaySoundEntry pauses, so the title sound keeps playing while
            // the program carries on.
            ShowImage(pBxTitle, GetImg(ptdData + 
                "\\" + Get1D(pttGeneral, idgTitleForeground)));
            PlaySoundEntry(0, ptdData + 
                "\\" + Get1D(pttGeneral, idgTitleSound), 
                Get1D(pttGeneral, idgTitleSound));
        }

        private void ShowImage(PictureBox pBx, Image img)
        {
            pBx.Image = img;
            // Refresh repaints at once, which matters because callers then block the UI thread
            // with Sleep and no normal paint would happen until they return.
            pBx.Refresh();
        }

        private void ShowImageClear(PictureBox pBx)
        {
            ShowImage(pBx, Properties.Resources.clear);
        }

        // 20231220 The Designer was having issues placing images on top of one
        // another screens were not being properly cleared between scene changes
        // This seems to be an issue in many form designers - it is not unique
        // to windows forms or Visual Studio.
        private void Stack_pBx()
        {
            // Builds one chain from pBxRoom up to pBxTop, each box a child of the box before it,
            // so a later call's box is drawn above every earlier one; moving a call reorders the
            // layers.
            Stack_pBx_Core(pBxRoom, pBxRoomTop);
            Stack_pBx_Core(pBxRoomTop, pBxPassageBack);
            Stack_pBx_Core(pBxPassageBack, pBxPassageRight);
            Stack_pBx_Core(pBxPassageRight, pBxPassageLeft);
            Stack_pBx_Core(pBxPassageLeft, pBxDeco1Back);
            Stack_pBx_Core(pBxDeco1Back, pBxDeco1Right);
            Stack_pBx_Core(pBxDeco1Right, pBxDeco1Left);
            Stack_pBx_Core(pBxDeco1Left, pBxLighting);
            Stack_pBx_Core(pBxLighting, pBxChestRearLeft);
            Stack_pBx_Core(pBxChestRearLeft, pBxChestContentsRearLeft);
            Stack_pBx_Core(pBxChestContentsRearLeft, pBxChestRearRight);
            Stack_pBx_Core(pBxChestRearRight, pBxChestContentsRearRight);
            Stack_pBx_Core(pBxChestContentsRearRight, pBxDeco2Back);
            Stack_pBx_Core(pBxDeco2Back, pBxDeco2Right);
            Stack_pBx_Core(pBxDeco2Right, pBxDeco2Left);
            Stack_pBx_Core(pBxDeco2Left, pBxSecret);
            Stack_pBx_Core(pBxSecret, pBxChallenger);
            Stack_pBx_Core(pBxChallenger, pBxChallengerTop);
            Stack_pBx_Core(pBxChallengerTop, pBxChestFrontRight);
            Stack_pBx_Core(pBxChestFrontRight, pBxChestContentsFrontRight);
            Stack_pBx_Core(pBxChestContentsFrontRight, pBxChestFrontLeft);
            Stack_pBx_Core(pBxChestFrontLeft, pBxChestContentsFrontLeft);
            Stack_pBx_Core(pBxChestContentsFrontLeft, pBxLightingShadow);
            Stack_pBx_Core(pBxLightingShadow, pBxSceneTop);
            Stack_pBx_Core(pBxSceneTop, pBxGameTop);
            Stack_pBx_Core(pBxGameTop, pBxKeyF5Image);
            Stack_pBx_Core(pBxKeyF5Image, pBxKeyF6Image);
            Stack_pBx_Core(pBxKeyF6Image, pBxKeyF7Image);
            Stack_pBx_Core(pBxKeyF7Image, pBxTitle);
            Stack_pBx_Core(pBxTitle, pBxTop);
        }

        // Every picture box is stacked inside pBxRoom, so hiding it hides the
        // whole stage while a room is composed: 0 hides it, 1 shows it again.
        private void StageVisibility(int visibility)
        {
            // Any value other than 1 hides the stage, so 2 hides it just as 0 does.
            pBxRoom.Visible = visibility == 1;
        }

        private void Stack_pBx_Core(PictureBox pBxLower, PictureBox pBxUpper)
        {
            // Making the upper box a child is what makes Color.Transparent work: a transparent
            // WinForms control paints its parent behind itself, and child coordinates are relative
            // to the parent, hence (0,0) overlays it exactly.
            pBxLower.Controls.Add(pBxUpper);
            pBxUpper.Location = new Point(0,0);
            pBxUpper.BackColor = Color.Transparent;
        }

        private static Image GetImg(string path)
        {
            try
            {
                // Using i <= limit gives millisecondsToTryAccessing + 1 attempts, about a
                // millisecond apart; for example, a limit of 3 reads at i = 0, 1, 2 and 3 and
                // reports the error on the fourth failure.
                for (int i = 0; i <= millisecondsToTryAccessing; i++)
                {
                    try
                    {
                        // Reading all the bytes first closes the file before decoding, so the
                        // returned image keeps no handle on it, unlike Image.FromFile.
                        return Image.FromStream(new MemoryStream(File.ReadAllBytes(PathForSystem(path))));
                    }
                    // 20220107:  The file cannot be readed due to being locked by the
                    // writer and this program must wait until the file can be readed.
                    catch (IOException e) when (!(e is FileNotFoundException || e is DirectoryNotFoundException))
                    {
                        // The filter keeps missing files and folders out of the retry; they, and
                        // any decode failure, reach the outer catch and get the missing-image
                        // message instead of the locked-file one.
                        if (i >= millisecondsToTryAccessing)
                        {
                            List<object[]> errArry = new List<object[]>();
                            errArry.Add(new object[] { errContactWebsite, true });
                            errArry.Add(new object[] { errImgAttemptedReadName, true });
                            errArry.Add(new object[] { errFileLocked, true });
                            errArry.Add(new object[] { PathTrim(path, "Data"), true });
                            errArry.Add(new object[] { errFileLockedLast, true });
                            errArry.Add(new object[] { errImgMissingEnd, false });
                            ErrMessageBox(errArry, true);
                            // The grid resource is what every failure path returns, so callers
                            // always get an image to show.
                            return Properties.Resources.grid;
                        }
                        else
                        {
                            Thread.Sleep(1);
                        }
                    }
                }
            }
            catch
            {
                List<object[]> errArry = new List<object[]>();
                errArry.Add(new object[] { errContactWebsite, true });
                errArry.Add(new object[] { errImgMissingName, true });
                errArry.Add(new object[] { errImgMissing, true });
                errArry.Add(new object[] { PathTrim(path, "Data"), true });
                errArry.Add(new object[] { errImgMissingEnd, false });
                ErrMessageBox(errArry, true);
                return Properties.Resources.grid;
            }
            // Reached only when millisecondsToTryAccessing is negative, so no read is attempted.
            return Properties.Resources.grid;
        }

        private void PlaySoundEntry(int startDelayInMilliseconds_, string pathI, string fileName)
        {
            // An empty file name skips the sound but still waits; when a sound does play,
            // PlaySound has already waited the same delay, so 500 blocks for about 1000 ms in
            // total.
            if (fileName != "") PlaySound(startDelayInMilliseconds_, pathI);
            Wait(startDelayInMilliseconds_);
        }

        private void PlaySound(int startDelayInMilliseconds_, string path)
        {
            try
            {
                // The loop has no bound of its own: only FileLoadException retries, 5 ms apart,
                // and the check below stops it after millisecondsToTryAccessing + 2 failures,
                // while a missing file or any other error goes straight to the outer catch.
                for (int i = 0; ; i++)
                {
                    try
                    {
                        SoundPlayer player = new SoundPlayer(PathForSystem(path));
                        // Play returns at once and plays on its own thread, so the Wait after it
                        // is what keeps callers from running ahead of the clip.
                        player.Play();
                        // Wait for the length of the clip.
                        Wait(startDelayInMilliseconds_);
                        break;
                    }
                    // 20220107:  The file cannot be readed due to being locked by the
                    // writer and this program must wait until the file can be readed.
                    catch (FileLoadException)
                    {
                        if (i > millisecondsToTryAccessing)
                        {
                            List<object[]> errArry = new List<object[]>();
                            errArry.Add(new object[] { errContactWebsite, true });
                            errArry.Add(new object[] { errSndAttemptedReadName, true });
                            errArry.Add(new object[] { errFileLocked, true });
                            errArry.Add(new object[] { PathTrim(path, "Data"), true });
                            errArry.Add(new object[] { errFileLockedLast, true });
                            errArry.Add(new object[] { errSoundMissingEnd, false });
                            ErrMessageBox(errArry, true);
                            // Play something so the user hears something...
                            new SoundPlayer(Properties.Resources.tones).Play();
                            Thread.Sleep(5);
                            break;
                        }
                        else
                        {
                            Thread.Sleep(5);
                        }
                    }
                }
            }
            catch
            {
                List<object[]> errArry = new List<object[]>();
                errArry.Add(new object[] { errContactWebsite, true });
                errArry.Add(new object[] { errSoundMissingName, true });
                errArry.Add(new object[] { errSoundMissing, true });
                errArry.Add(new object[] { PathTrim(path, "Data"), true });
                errArry.Add(new object[] { errSoundMissingEnd, false });
                ErrMessageBox(errArry, true);
                // Play something so the user hears something...
                new SoundPlayer(Properties.Resources.tones).Play();
            }
        }

        private void PlaySoundChallenger(string challengerName, string sndType, int tmeWait)
        {
            // Builds ptdChallengers\Name\Name plus a space, the sound type and sndExt; for
            // example, name "Ann" and type "Win" give ...\Ann\Ann Win followed by the extension.
            string filePath = ptdChallengers + "\\" +
               challengerName + "\\" +
               challengerName + " " + sndType + sndExt;
            PlaySound(tmeWait, filePath);
        }

        private void ShowAnimChallenger(string animType)
        {
            // The challenger's folder name is read from the current room's table, so the animation
            // shown belongs to whichever challenger that room names.
            string ptdChallenger =  ptdChallengers + "\\" +
                Get1D(GetStr_PttRoom(), idrChallenger);
            string ptdAnim = ptdChallenger + "\\" + animType;
            Image[] imgArry = GetImgArry(GetAnimPaths(ptdAnim));
            ShowAnim(pBxChallenger, ptdAnim, imgArry);
        }

        private static void Wait(double waitTime)
        {
            // Convert.ToInt32 rounds half to even, so 2.5 sleeps 2 ms; -1 sleeps forever, and any
            // other negative value makes Thread.Sleep throw.
            Thread.Sleep(Convert.ToInt32(waitTime));
        }
    }
}
