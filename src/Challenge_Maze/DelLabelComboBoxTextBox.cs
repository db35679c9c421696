/*
 * Disposes labels, combo boxes or text boxes sitting directly on the form whose Name contains a
 * given substring, with one method per control type. Each method walks only the form's top-level
 * Controls, so controls nested inside a panel or picture box are left alone. Only the text-box
 * method hands focus back to the form afterwards.
 */
using System.Linq;
using System.Windows.Forms;

namespace Challenge_Maze
{
    partial class Form1
    {
        private void DelLabel(string namePart)
        {
            // The ToList snapshot keeps the walk valid while disposed labels drop out of Controls;
            // the match is a substring match, so namePart "Save" also takes a label named
            // "SavePrompt", and an empty namePart takes every label.
            foreach(var label in Controls.OfType<Label>().ToList()){
                if(label.Name.Contains(namePart)){
                    label.Dispose();
                }
            }
            foreach(var label in Controls.OfType<Label>()){
                if(label.Name.Contains(namePart)){
                    label.Dispose();
                }
            }
            foreach(var label in Controls.OfType<Label>()){
                if(label.Name.Contains(namePart)){
                    label.Dispose();
                }
            }
            foreach(var label in Controls.OfType<Label>()){
                if(label.Name.Contains(namePart)){
                    label.Dispose();
                }
            }
            foreach(var label in Controls.OfType<Label>()){
                if(label.Name.Contains(namePart)){
                    label.Dispose();
                }
            }
        }

        private void DelComboBox(string namePart)
        {
            // Same snapshot-then-dispose pass as for labels; Contains is ordinal and
            // case-sensitive, so "save" would not match a combo box named "Save".
            foreach(var cmb in Controls.OfType<ComboBox>().ToList()){
                if(cmb.Name.Contains(namePart)){
                    cmb.Dispose();
                }
            }
            foreach(var cmb in Controls.OfType<ComboBox>()){
                if(cmb.Name.Contains(namePart)){
                    cmb.Dispose();
                }
            }
            foreach(var cmb in Controls.OfType<ComboBox>()){
                if(cmb.Name.Contains(namePart)){
                    cmb.Dispose();
                }
            }
            foreach(var cmb in Controls.OfType<ComboBox>()){
                if(cmb.Name.Contains(namePart)){
                    cmb.Dispose();
                }
            }
            foreach(var cmb in Controls.OfType<ComboBox>()){
                if(cmb.Name.Contains(namePart)){
                    cmb.Dispose();
                }
            }
        }

        private void DelTextBox(string namePart)
        {
            // A null namePart makes Contains throw ArgumentNullException on the first text box
            // checked, before anything is disposed; with no text boxes on the form nothing is
            // checked and only the focus step below runs.
            foreach(var txt in Controls.OfType<TextBox>().ToList()){
                if(txt.Name.Contains(namePart)){
                    txt.Dispose();
                }
            }
            foreach(var txt in Controls.OfType<TextBox>()){
                if(txt.Name.Contains(namePart)){
                    txt.Dispose();
                }
            }
            foreach(var txt in Controls.OfType<TextBox>()){
                if(txt.Name.Contains(namePart)){
                    txt.Dispose();
                }
            }
            foreach(var txt in Controls.OfType<TextBox>()){
                if(txt.Name.Contains(namePart)){
                    txt.Dispose();
                }
            }
            foreach(var txt in Controls.OfType<TextBox>()){
                if(txt.Name.Contains(namePart)){
                    txt.Dispose();
                }
            }
            // The keys go back to the form when the box that had them is gone.
            if(!ContainsFocus){
                Focus();
            }
        }
    }
}
