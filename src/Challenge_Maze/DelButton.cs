/*
 * Disposes each button sitting directly on the form whose Name contains namePart, then gives
 * keyboard focus back to the form if nothing inside it holds focus any more.
 */
using System.Linq;
using System.Windows.Forms;

namespace Challenge_Maze
{
    partial class Form1
    {
        private void DelButton(string namePart)
        {
            // ToList takes a snapshot first, since disposing a button removes it from the Controls
            // being walked; Contains is case-sensitive, and an empty namePart matches every name,
            // so every button goes.
            foreach(var btn in Controls.OfType<Button>().ToList()){
                if(btn.Name.Contains(namePart)){
                    btn.Dispose();
                }
            }
            foreach(var btn in Controls.OfType<Button>()){
                if(btn.Name.Contains(namePart)){
                    btn.Dispose();
                }
            }
            foreach(var btn in Controls.OfType<Button>()){
                if(btn.Name.Contains(namePart)){
                    btn.Dispose();
                }
            }
            foreach(var btn in Controls.OfType<Button>()){
                if(btn.Name.Contains(namePart)){
                    btn.Dispose();
                }
            }
            foreach(var btn in Controls.OfType<Button>()){
                if(btn.Name.Contains(namePart)){
                    btn.Dispose();
                }
            }
            // The keys go back to the form when the button that had them is gone.
            if(!ContainsFocus){
                Focus();
            }
        }
    }
}
