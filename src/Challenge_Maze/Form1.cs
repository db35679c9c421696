/*
 * Holds the fixed data and shared state of the game's main window, a Windows Forms form split
 * across partial files: numeric line offsets, word tokens, path and index fields, multi-part error
 * message texts, the picture boxes layered to show a room, and flags for which panels are showing.
 * The constructor drives start-up in a fixed order. It first makes setup calls named for paths,
 * defaults and index tables, then calls InitializeComponent, then makes calls that arrange
 * controls, show the opening scene and turn on the title buttons, with an admin log entry at the
 * start and at the end. The static fields are shared by every instance and start as null or zero
 * until assigned. Two user32 imports give access to the window's system menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Challenge_Maze
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// The idpass offsets run 2, 5, 8, 11, 14, 17, 20, each three past the one before, so no
		/// two share a value; the next entry in the same series would be 23.
		/// </summary>
		private const int idpassSceneOpen = 2;
		private const int idpassTmeToGoThroughPassageAfterOpen = 5;
		private const int idpassSceneImpassable = 8;
		private const int idpassTmeSndImpassPassage = 11;
		private const int idpassSceneHidden = 14;
		private const int idpassSceneDivulged = 17;
		private const int idpassSceneLockedOpen = 20;
		
		/// <summary>
		/// The idroomtype pair follows the same spacing of three, starting at 2.
		/// </summary>
		private const int idroomtypeSceneBarrier = 2;
		private const int idroomtypeTmeSndBarrier = 5;
		
		/// <summary>
		/// The idp offsets repeat the 2-to-20 series in steps of three; currentIsInRoom takes 20,
		/// the slot after idpChallengeFactor at 17, even though its name lacks the idp prefix.
		/// </summary>
		private const int idpName = 2;
		private const int idpScore = 5;
		private const int idpLocationNum = 8;
		private const int idpDirection = 11;
		private const int idpFinished = 14;
		private const int idpChallengeFactor = 17;  
		private const int currentIsInRoom = 20;
		/// <summary>
		/// txtExt includes the leading dot, so joining a base name straight to it, as in "0001" +
		/// txtExt, gives "0001.txt" with no separator needed.
		/// </summary>
		private const string txtExt = ".txt";
		/// <summary>
		/// The underscore is part of the text itself, not just the identifier, so any string built
		/// from _maze_Type carries it.
		/// </summary>
		private const string _maze_Type = "_Maze Type";
		/// <summary>
		/// emptyString, spaceString, dashSpace, tab and bar2 are reusable separators; dashSpace and
		/// bar2 pad their symbol with one space on each side.
		/// </summary>
		private const string emptyString = "";
		private const string spaceString = " ";
		private const string dashSpace = " - ";
		private const string tab = "\t";
		private const string bar2 = " || ";
		/// <summary>
		/// locationNumberStrFirstRoom is text, not an int, so it can be joined into strings or
		/// compared with text as it is; using it as a number needs an explicit parse.
		/// </summary>
		private const string locationNumberStrFirstRoom = "1";
		/// <summary>
		/// The @ prefix makes this a verbatim literal, so dJ is one backslash character; written
		/// without @, "\" would not compile, because the backslash would escape the closing quote.
		/// </summary>
		private const string dJ = @"\";
		/// <summary>
		/// NUM1 through NUM9 each hold text equal to their own identifier, nine tokens in all.
		/// </summary>
		private const string NUM1 = "NUM1";
		private const string NUM2 = "NUM2";
		private const string NUM3 = "NUM3";
		private const string NUM4 = "NUM4";
		private const string NUM5 = "NUM5";
		private const string NUM6 = "NUM6";
		private const string NUM7 = "NUM7";
		private const string NUM8 = "NUM8";
		private const string NUM9 = "NUM9";
		/// <summary>
		/// The key tokens mostly echo their names, but keyStrBack holds "keyReverse", so a text
		/// search for "keyBack" finds nothing.
		/// </summary>
		private const string keyStrLeft = "keyLeft";
		private const string keyStrRight = "keyRight";
		private const string keyStrForward = "keyForward";
		private const string keyStrBack = "keyReverse";
		/// <summary>
		/// plus, times and equals each put two spaces on both sides of the symbol, so joined in
		/// order they read like "3  +  4  =  7".
		/// </summary>
		private const string plus = "  +  ";
		private const string times = "  x  ";
		private const string equals = "  =  ";
		/// <summary>
		/// newline holds the word NEWLINE, not a line break character; it is unrelated to the
		/// Environment.NewLine used in the constructor's log lines.
		/// </summary>
		private const string newline = "NEWLINE";
		/// <summary>
		/// These word tokens match their identifiers apart from letter case; secrets_behavior,
		/// animation_details and persistent_info hold two words separated by a space.
		/// </summary>
		private const string no = "No";
		private const string yes = "Yes";
		private const string solved = "Solved";
		private const string north = "North";
		private const string south = "South";
		private const string east = "East";
		private const string west = "West";
		private const string open = "Open";
		private const string closed = "Closed";
		private const string locked = "Locked";
		private const string none = "None";
		private const string empty = "Empty";
		private const string defeat = "Defeat";
		private const string intro = "Intro";
		private const string hidden = "Hidden";
		private const string back = "Back";
		private const string left = "Left";
		private const string right = "Right";
		private const string divulge = "Divulge";
		private const string recovered = "Recovered";
		private const string here = "Here";
		private const string revealed = "Revealed";
		private const string secrets_behavior = "Secrets Behavior";
		private const string secrets = "Secrets";
		private const string word = "Word";
		private const string perpetual = "Perpetual";
		private const string once = "Once";
		private const string animation_details = "Animation Details";
		private const string persistent_info = "Persistent Info";
		private const string number = "Number";
		private const string wrong = "Wrong";
		/// <summary>
		/// Each suffix starts with one space, so appending it to a word needs no separator: "Chest"
		/// + _front gives "Chest Front", and "Chest" + _rear_Left gives "Chest Rear Left".
		/// </summary>
		private const string _front = " Front";
		private const string _rear = " Rear";
		private const string _chest = " Chest";
		private const string _divulge = " Divulge";
		private const string _impassable = " Impassable";
		private const string _room = " Room";
		private const string _closed = " Closed";
		private const string _open = " Open";
		private const string _back = " Back";
		private const string _right = " Right";
		private const string _left = " Left";
		private const string _shadow = " Shadow";
		private const string _front_Right = " Front Right";
		private const string _front_Left = " Front Left";
		private const string _rear_Right = " Rear Right";
		private const string _rear_Left = " Rear Left";
		private const string _chest_Front_Right = " Chest Front Right";
		private const string _chest_Front_Left = " Chest Front Left";
		private const string _chest_Rear_Right = " Chest Rear Right";
		private const string _chest_Rear_Left = " Chest Rear Left";
		private const string _back_Closed = " Back Closed";
		private const string _right_Closed = " Right Closed";
		private const string _left_Closed = " Left Closed";
		private const string _back_Open = " Back Open";
		private const string _right_Open = " Right Open";
		private const string _left_Open = " Left Open"; 
		/// <summary>
		/// errFileLocked ends with "..." and errFileLockedLast opens with "...", so the pair reads
		/// as one sentence with something such as a file path placed between them.
		/// </summary>
		private const string errFileLocked = "The game is trying to use this file...";
		private const string errFileLockedLast = "... but the game has been unable to do so for a while.  "+
												"Perhaps some other computer process is using it.";
		/// <summary>
		/// Each err...Name constant is a short upper-case heading naming a kind of failure, kept
		/// apart from the longer body texts.
		/// </summary>
		private const string errTxtAttemptedReadName = "ERROR NAME: TEXT FILE READ";
		private const string errTxtAttemptedWriteName = "ERROR NAME: TEXT FILE WRITE";
		/// <summary>
		/// errTxtAccessFinal is the closing sentence for text file read and write errors and
		/// announces that the program exits.
		/// </summary>
		private const string errTxtAccessFinal = "To avoid corrupted game behaviors the program will now exit.";
		/// <summary>
		/// The delete error comes in three parts. errDel ends with "..." and errDel2 opens with
		/// "...", leaving room for the item's path between them. errDel3 contains "\n\n" escapes
		/// that put a blank line before its exit notice.
		/// </summary>
		private const string errDelName = "ERROR NAME: DELETE FAILED";
		private const string errDel = "The game is trying to delete something...";
		private const string errDel2 = "... but has been unable to.  The game deletes files and folders when "+
										"a new game is started, when a game is saved, and when a saved game is loaded.  "+
										"When starting a new game (or loading a game) the files and "+
										"folders in the \"Game State\" folder are deleted.  They are then replaced with "+
										"copies of files and folders from a folder inside the \"Mazes\" folder"+
										" (or inside the \"Saves\" folder when loadinga game).  When saving a "+
										"game without enterning a password, files and folders in a folder that "+
										"is in the \"Saves\" folder are deleted and replaced with copies of "+
										"files and folders from the \"Game State\" folder.";
		private const string errDel3 = "It is possible that the file or folder the game was trying to"+
										" delete is being used by another computer process."+
										"  This can happen when a folder is open in \"Windows Explorer\" or when "+
										"a file is being edited, played, or viewed by another piece of software.  "+
										"Closing any windows that might be open for a folder the game wants to"+
										" delete, or for folders inside the folder the game wants to delete, may help."+
										" Closing any parts of software that are using a file the game wants to"+
										" delete, or any file in a folder the game wants to delete, may help."+										
										" If an attempt to save has just failed, the \"Maze Maker\" may be able to "+
										"help, but only before a new game is started.\n\nTo avoid corrupted game "+
										"behaviors the program will now exit.";
		/// <summary>
		/// The copy texts mirror the delete texts part for part, with copy wording in place of
		/// delete.
		/// </summary>
		private const string errCpyName = "ERROR NAME: COPY FAILED";
		private const string errCpy = "The game is trying to copy something...";
		private const string errCpy2 = "... but has been unable to.  The game copies files and folders when"+
										" a new game is started, when a game is saved, and when a saved game"+
										" is loaded.  When starting a new game (or loading a game) the files"+
										" and folders in the \"Game State\" folder are deleted.  They are then"+
										" replaced with copies of files and folders from a folder inside the"+
										" \"Mazes\" folder (or inside the \"Saves\" folder when loadinga game).  When"+
										" saving a game without enterning a password, files and folders in a folder"+
										" that is in the \"Saves\" folder are deleted and replaced with copies of"+
										" files and folders from the \"Game State\" folder.";
		private const string errCpy3 = "It is possible that the file or folder the game was trying to"+
										" copy is being used by another computer process."+
										"  This can happen when a folder is open in \"Windows Explorer\" or when"+										
										" a file is being edited, played, or viewed by another piece of software."+
										"  Closing any windows that might be open for a folder the game wants to"+
										" copy, or for folders inside the folder the game wants to copy, may help."+
										" Closing any parts of software that are using a file the game wants to"+
										" copy, or any file in a folder the game wants to copy, may help."+										
										" If an attempt to save has just failed, the \"Maze Maker\" may be able to "+
										"help, but only before a new game is started.\n\nTo avoid corrupted game "+
										"behaviors the program will now exit.";
		/// <summary>
		/// errFolderMissingMiddle ends with "\n" and errFolderMissingEnd starts with "\n", so
		/// joined with text between them they frame it on its own lines before the exit notice.
		/// </summary>
		private const string errFolderMissingName = "ERROR NAME: FOLDER MISSING";
		private const string errFolderMissing = "The program is looking to somehow use the folder...";
		private const string errFolderMissingMiddle = "... but it cannot find it.  It is possible that an "+
													"invalid path has been written in a \"CutScene\" animation or "+ 
													"that the wanted animation folder  has been removed from the computer.\n";
		private const string errFolderMissingEnd =	"\nTo avoid corrupted game "+
													"behaviors the program will now exit.";
		private const string errWebPageURLName = "ERROR NAME: WEB PAGE URL";
		private const string errWebPageURL = "The program is trying to open the web page URL... ";
		private const string errWebPageURLEnd = "... but there seems to be a problem.  In order for"+
				" Challenge Maze to use a Web Page URL, the URL must begin with either \"www.\" or \"http://\".\n";
		private const string errTxtFileMissingName = "ERROR NAME: TEXT FILE MISSING";
		private const string errTxtFileMissing = "The program is looking for the file...";
		/// <summary>
		/// In a regular, non-verbatim literal each \\ is one backslash, so "(\\\\)" displays as two
		/// backslashes in parentheses, the pattern the message asks the reader to look for in the
		/// path.
		/// </summary>
		private const string errTxtFileMissingMiddle = 	"... but it cannot find it.  If you see two backslashes in a row "+
														"(\\\\),  in the file path then it is possible there is a missing entry for "+
														"a challenger name or a chest type or some other entry in a text file (like "+ 
														" the room files maybe?) that the game uses to make a path to the other text files "+
														"it uses.  The game was going to check the file line number....";
		/// <summary>
		/// errTxtFileMissingEnd is meant to follow a line number, since the middle part ends by
		/// announcing the line number and this part opens with "... if it found the file".
		/// </summary>
		private const string errTxtFileMissingEnd = 	"... if it found the file.  Maybe you can guess what is "+ 
														"wrong by the path this message has shown and the line number.  It is also possible a file "+
														"the game needs has been removed, renamed, misnamed, or deleted.  Consider "+
														"that, an entry made in one of the other text files must exactly match the part of the path "+
														"for which it is used (no extra space, characters, or upper/lowercase differences).\n\nTo avoid corrupted game "+
														"behaviors the program will now exit.";
		/// <summary>
		/// errTxtFileMissingEndAlt is a second ending that can follow errTxtFileMissing directly,
		/// with no line-number part, and speaks of room files and passage moves instead; its
		/// "(\\\\)" also displays as two backslashes.
		/// </summary>
		private const string errTxtFileMissingEndAlt = 	"... but it cannot find it.  If you see a path "+
														"with a file name like \"0000.txt\",  it is likely because the adjoined "+ 
														"room number is blank in the current room file for the move attempted "+
														"through the passage.  If you see two backslashes in a row  "+
														"(\\\\), in the file path then it is possible there is a missing entry for "+
														"a room number or some other entry in a text file (like the room files "+ 
														"trying to use this file maybe?) that the game uses to make a path to the other text files "+
														"it uses.  It is also possible a file the game needs has been removed, renamed, "+
														"misnamed, or deleted.  Consider that an entry made in one of the other text files "+
														"must exactly match the part of the path for which it is used (no extra space, "+
														"characters, or upper/lowercase differences).\n"+
														"To avoid corrupted game "+
													"behaviors the program will now exit.";
		/// <summary>
		/// Image and sound failures have their own headings, and, unlike the text-file messages,
		/// errImgMissingEnd and errSoundMissingEnd announce that play carries on, with a grid image
		/// or a tone pattern, rather than exiting.
		/// </summary>
		private const string errImgAttemptedReadName = "ERROR NAME: IMAGE FILE READ";
		private const string errImgMissingName = "ERROR NAME: IMAGE FILE MISSING";
		private const string errImgMissing = "Image file could not be found at the provided or required path:";
		private const string errImgMissingEnd = "A grid image will be used in its place temporarily.";
		private const string errSndAttemptedReadName = "ERROR NAME: SOUND FILE READ";
		private const string errSoundMissingName = "ERROR NAME: SOUND FILE MISSING";
		private const string errSoundMissing = "A sound file could not be found at the path:";
		/// <summary>
		/// The path "Data\\Audio Sounds\\Blank.wav" uses \\ escapes, so it displays with single
		/// backslashes between the folder names.
		/// </summary>
		private const string errSoundMissingEnd = 	"The game will now play a tone pattern "+
													"to make sure your sound files will be audible "+
													"if you have the correct WAV format and a valid path "+
													"to the file.  If you do not hear the tone pattern "+
													"after clicking \"OK\", please check your volume and/or "+
													"audio connections as well.\n\nIf you do not want "+
													"to have a sound played at this spot you can copy "+
													"the \"Data\\Audio Sounds\\Blank.wav\" file to the missing "+
													"path and rename the \"Blank.wav\" file so that it matches "+
													"the file for which the game is looking. Then there will "+
													"be no audible sound for the file.";
		/// <summary>
		/// The errArry texts make up a message about a line number past the end of a text file. The
		/// file path goes after errArryEntry and the line number after errArryEntryMiddle, as their
		/// endings show. errArrySecondFromLast and errArryEnd follow as the closing parts.
		/// </summary>
		private const string errArryEntryName = "ERROR NAME: TEXT BEYOND THE FILE";
		private const string errArryEntry = "The game is looking in the following text file "+
												"for an entry:";
		private const string errArryEntryMiddle = 	"However, the line number of the entry for which the game is "+
													"looking seems to be beyond the limits of the text file."+
													"\n\nThe line number the game is trying to access is...";
		private const string errArrySecondFromLast = 	"This error may be because some lines have been left out "+
														"of a textfile used in this maze, or it may be because this "+
														"latest version of the Challenge Maze software now "+
														"has additional working entries in the textfile.\n\n"+
														"If this is becasue there are now additional entries, "+
														"the textfile can simply be modified by adding lines "+
														"in the proper location of the textfile.\n\n"+
														"For an example of the complete format for each textfile's "+
														"entries, look at the textfiles that were included in the "+
														"\"challengemaze.zip\" file when this version of the "+
														"Challenge Maze Software was downloaded.";
		private const string errArryEnd = "The game cannot recover from this "+
					"error and the program will now exit.";
		/// <summary>
		/// The char, int and decimal entry messages share one shape: the file, "... on line
		/// number...", then a description ending with "[", and a Final part opening with "]". Text
		/// placed between End and Final therefore shows in brackets. A found entry of "12a" would
		/// read "[12a]", and leading or trailing spaces stay visible.
		/// </summary>
		private const string errCharEntryName = "ERROR NAME: ENTRY CHARACTER";
		private const string errCharEntry = "An entry in the file...";
		private const string errCharEntryMiddle = "... on line number...";
		private const string errCharEntryEnd = 	"... does not seem to be a valid single character entry.  The game is "+
												"expecting a single character entry from this line.  The characters between "+
												"the brackets is what the game has found...\n\n[";
		private const string errCharEntryFinal = "]\n\nTo avoid corrupted game "+
					"behaviors the program will now exit.";
		private const string errIntEntryName = "ERROR NAME: ENTRY INTEGER";
		private const string errIntEntryFirst = "An entry in the file...";
		private const string errIntEntryMiddle = "... on line number...";
		private const string errIntEntryEnd = 	"... does not seem to be a valid whole number entry.  The game is "+
												"expecting a whole number entry from this line.  The characters between "+
												"the brackets is what the game has found...\n\n[";
		private const string errIntEntryFinal = "]\n\nTo avoid corrupted game "+
					"behaviors the program will now exit.";
		private const string errDblEntryName = "ERROR NAME: ENTRY DECIMAL";
		private const string errDblEntry = "An entry in the file...";
		private const string errDblEntryMiddle = "... on line number...";
		private const string errDblEntryEnd = 	"... does not seem to be a valid number entry.  The game is "+
												"expecting a number entry from this line.  The characters"+
												"between the brackets is what the game has found...\n\n[";
		private const string errDblEntryFinal = "]\n\nTo avoid corrupted game "+
					"behaviors the program will now exit.";
		
		/// <summary>
		/// The cutscene time text refers to parts separated by "~", the same character as
		/// delimiter2D, and counts them by part number.
		/// </summary>
		private const string errCutSceneTimeName = "ERROR NAME: CUTSCENE TIME";
		private const string errCutSceneTime = "Program is trying to get a number from this text...";
		private const string errCutSceneTimeMiddle = "... but has failed.  The game is trying to look at a "+
													"spot in thistext at part number...";
		private const string errCutSceneTimeLast = "... of each part separated by a \"~\", "+
													"and cannot find only usable characters.  "+
													"The game is trying to show a CUTSCENE from a "+
													"text entry that has been entered in a text file.\n\n"+
													"The game cannot recover from this "+
													"error and the program will now exit.";
		/// <summary>
		/// The font size and font style messages name a position counted between '|' characters,
		/// the same character as delimiter1D. Each quotes the found characters in brackets, then
		/// the full line after its Last part. Each Final part announces a temporary fallback: size
		/// 17 for size and Italic for style.
		/// </summary>
		private const string errFontSizeName = "ERROR NAME: FONT SIZE";
		private const string errFontSize = "An entry in the file...";
		private const string errFontSizeMiddle = "... on line number...";
		private const string errFontSizeMiddle2 = "... at position number (positions are separated by '|' )...";
		private const string errFontSizeMiddle3 = "... does not seem to be a valid number entry.  The game is "+
												"expecting a number entry from this position.  The characters between "+
												"the brackets is what the game has found...\n\n[";
		private const string errFontSizeLast = 	"]\n\nThe full text of the line is...";
		private const string errFontSizeFinal = "The game will use a default Font Size number (17) temporarily.";
		private const string errFontStyleName = "ERROR NAME: FONT STYLE";
		private const string errFontStyle = "An entry in the file...";
		private const string errFontStyleMiddle = "... on line number...";
		private const string errFontStyleMiddle2 = "... at position number (positions are separated by '|' )...";
		private const string errFontStyleMiddle3 = "... does not seem to be a valid Font Style entry. "+
												"The characters between the brackets is what the game has found..."+
												"\n\n[";
		private const string errFontStyleLast = 	"]\n\nThe full text of the line is...";
		private const string errFontStyleFinal = 	"Valid font style entries are: Regular, Bold, Italic, Strikeout, or Underline\n\n"+
												"The game will use a default Italic Style temporarily.";
		/// <summary>
		/// The colour texts open the bracket themselves, so the found text follows errFontColor or
		/// errBgColor, and the Middle part closes it. The example 128~0~55 shows three numbers
		/// joined by '~', matching delimiter2D. The Final parts announce blue as the font fallback
		/// and red as the background fallback.
		/// </summary>
		private const string errFontColorName = "ERROR NAME: FONT COLOR";
		private const string errFontColor = "An entry in a file does not seem to be a valid Font Color entry. "+
						"The characters between the brackets is what the game has found...\n\n[";
		private const string errFontColorMiddle = "]\n\nIt does not seem to be in the correct format (for example: 128~0~55).";
		private const string errFontColorMiddle2 = "The full text of the line is...";
		private const string errFontColorMiddle3 = "The game has found these characters in that line at position number ...";
		private const string errFontColorLast = "Positions are counted starting on the left side of the line and\n are separated by '|'.";
		private const string errFontColorFinal = "The game will use a default blue Font Color temporarily.";
		private const string errBgColorName = "ERROR NAME: BACKGROUND COLOR";
		private const string errBgColor = "An entry in a file does not seem to be a valid Background Color entry. "+
						"The characters between the brackets is what the game has found...\n\n[";
		private const string errBgColorMiddle = "]\n\nIt does not seem to be in the correct format (for example: 128~0~55).";
		private const string errBgColorMiddle2 = "The full text of the line is...";
		private const string errBgColorMiddle3 = "The game has found these characters in that line at position number ...";
		private const string errBgColorLast = "Positions are counted starting on the left side of the line and\n are separated by '|'.";
		private const string errBgColorFinal = "The game will use a default red Background Color temporarily.";
		/// <summary>
		/// errSaveFailedTextUnknown carries its heading and body in one string split by "\n", while
		/// errSaveFailedTextCopyProblem has its heading in the separate
		/// errSaveFailedTextCopyProblemName.
		/// </summary>
		private const string errSaveFailedTextCopyProblemName = "ERROR NAME: SAVE COPY FAILED";
		private const string errSaveFailedTextCopyProblem = "Failed to Copy Files - " + 
					"Please ask the Maze Maker to save the game before anyone else starts playing.";
		private const string errSaveFailedTextUnknown = "ERROR NAME: SAVE UNKNOWN\n"+
					"Failed to Save - " + 
					"Please ask the Maze Maker to save the game before anyone else starts playing.";
		/// <summary>
		/// The SAVE FAILED, LOAD FAILED and START FAILED texts are one-line status messages with no
		/// separate heading constant.
		/// </summary>
		private const string errSaveFailedTextLongerPass= "SAVE FAILED - You must use a longer password.";
		private const string errSaveFailedTextDifferentPass= "SAVE FAILED - Please try a different password.";
		private const string errLoadFailedText = "LOAD FAILED - Make Sure You Are Typing the Correct Password.";
		private const string errLoadFailedTextNoValidPass = "LOAD FAILED - You must type a full length password.";
		private const string errNameFieldEmpty = "START FAILED - A First Player \"Name 1\" is required.";
		/// <summary>
		/// errInvalidMaze links the failure to the drop-down list being built from maze folder
		/// names.
		/// </summary>
		private const string errInvalidMazeName = "ERROR NAME: MAZE INVALID";
		private const string errInvalidMaze = "Sorry, a valid Maze is not selected.  This most often happens "+
											"when a maze folder has been deleted or renamed after the \"New Game\" "+
											"button has been pressed.  Since the software uses the folder names to "+
											"create the names of the mazes in the drop down menu selection box, "+
											"a folder that is deleted or renamed after the \"New Game\" button "+
											"has been pressed will stop the software from finding a valid maze "+
											"using the name selected in the drop down menu selection box.  Adding "+
											"a maze folder with the name selected or fixing the name of an existing "+
											"folder may help solve this problem.  Escaping (Press ESC) the \"New Game\" "+
											"menu and pressing the \"New Game\" button again may also help.";
		/// <summary>
		/// saveInProgessErrorText sends the reader to a following popup for contact details and
		/// warns against starting or loading a game before the save is recovered.
		/// </summary>
		private const string saveInProgessErrorText = 	"The attempt to save the game has failed.\nPlease look on "+
														"the next popup message to find the contact info for "+
														"the Maze Maker.\n\n"+
														"DO NOT TRY TO START A NEW GAME OR LOAD "+
														"THE OLD GAME AGAIN.  IF YOU DO THE ENTIRE "+
														"GAME STATE WILL BE COMPLETELY LOST.\n\n"+
														"The Maze Maker may be able to recover the "+
														"failed save attempt.  Information is available "+
														"on the Challenge Maze Website.  Search for "+
														"'Recovering From Save Errors' on the 'Help Topics' "+
														"Page";
		/// <summary>
		/// Being const, secretTypeIncrement and linesOfSecretsFileEndPart are substituted where
		/// they are used, so a new value takes effect only after rebuilding.
		/// </summary>
		private const int secretTypeIncrement = 30; 
		private const int linesOfSecretsFileEndPart = 8;
		/// <summary>
		/// The nested...Pos values are zero-based positions 0 through 4, five slots in all, in the
		/// order size, weight, font colour, background colour, font; the font messages describe
		/// positions as separated by '|'.
		/// </summary>
		private const int nestedFontSizePos = 0;
		private const int nestedFontWeightPos = 1;
		private const int nestedFontColorPos = 2;
		private const int nestedBgColorPos = 3;
		private const int nestedFontPos = 4;
		/// <summary>
		/// delimiter1D '|' separates positions within a line, and delimiter2D '~' separates values
		/// within one position, as in the colour example 128~0~55 with its three parts 128, 0 and
		/// 55.
		/// </summary>
		private const char delimiter1D = '|';
		private const char delimiter2D = '~';
		
		/// <summary>
		/// These static fields are shared by all instances of Form1. They have no initializers, so
		/// they start as null strings or zero ints, and anything that reads one before assignment
		/// gets those values.
		/// </summary>
		static string ptdData;
		static string ptdData_Environment;
		static string ptdSys;
		static string pttErrLogAdmin;
		static string pttPlayerLogAdmin;
		static string pttGeneral;
		static string pttGeneralDefinition;
		static string pttMazeGeneral;
		static string pttMazeGeneralDefinition;
		static string pttDefaultPlayer;
		static string pttRoomDefinition;
		static string pttChallengerDefinition;
		static string pttFinishStartDefinition;
		static string pttScoringDefinition;
		static string pttScoring;
		static string pttLayoutDefinition;
		static string pttLayout;
		static string pttFinishStart;
		static string pttPlayerLog;
		static string pttPlayerLogTemp;
		static string pttGameId;
		/// <summary>
		/// sndExt and imgExt are static strings rather than constants like txtExt, so their values
		/// can be set at run time.
		/// </summary>
		static string sndExt;
		static string imgExt;
		static int lengthOfNumForTxt;
		/// <summary>
		/// The idg, idr, ids, idmg, idm, idl, idf and idc int fields from here on start at zero;
		/// unlike the const id offsets above, they can be set at run time.
		/// </summary>
		static int idgSndExt;
		static int idgImgExt;
		static int idgLengthOfTextFileName;
		static int idgTmeGeneral;
		static int idgTitleForeground;
		static int idgTitleSound;
		static int idgErrContactAdminInfo;
		static int idgNumOfLinesForLogFiles;
		static int idgnumOfLinesForLogFilesAdmin;
		static int idgMSecsToTryAccessing;
		/// <summary>
		/// The idr direction fields come in North, South, East and West sets, some paired with an
		/// Adjoined field; the chest fields list them in the order North, East, South, West
		/// instead.
		/// </summary>
		static int idrNorth;
		static int idrNorthAdjoined;
		static int idrSouth;
		static int idrSouthAdjoined;
		static int idrEast;
		static int idrEastAdjoined;
		static int idrWest;
		static int idrWestAdjoined;
		static int idrChallenger; 
		static int idrText;
		static int idrNumbers;
		static int idrNumsChallengeFactor;
		static int idrFormula;
		static int idrVisitedStatus;
		static int idrCutScene;
		static int idrDeco1North;
		static int idrDeco1South;
		static int idrDeco1East;
		static int idrDeco1West;
		static int idrDeco2North;
		static int idrDeco2South;
		static int idrDeco2East;
		static int idrDeco2West;
		static int idrChestContentsNorth;
		static int idrChestContentsEast; 
		static int idrChestContentsSouth;
		static int idrChestContentsWest;
		static int idrRoomType;
		static int idrLightingType;
		static int idrDecoToAdd;
		static int idrDecoToAddCardinals;
		static int idrPointsRoom;
		static int idrChallengePoints;
		static int idrpassageTypeNorth;
		static int idrpassageTypeEast;
		static int idrpassageTypeSouth;
		static int idrpassageTypeWest;
		static int idrChestTypeNorth;
		static int idrChestTypeEast;
		static int idrChestTypeSouth;
		static int idrChestTypeWest;
		static int idrChallengeStatus;
		static int idrSecretStatus;
		static int idrSecretName;
		static int idrChallengeType;
		static int idrSceneChallengeIntro;
		static int idrSceneChallengeWrong;
		static int idrSceneChallengeRight;
		static int idrWordAnswer;
		static int idrCutSceneStatus;
		static int idrSctPassagesToAdd;
		static int idrSctCutscene;
		static int idrSctThatUnlocks;
		static int idrFoundSound;
		static int idrTmeFoundSound;
		static int idrWebPageURL;
		/// <summary>
		/// A second group of ptd and ptt path fields, also static and null until assigned.
		/// </summary>
		static string ptdGameState;
		static string ptdChallengers;
		static string ptdMazes;
		static string ptdSaves; 
		static string ptdPersistentInfo; 
		static string ptdPassages;
		static string ptdLighting;
		static string ptdDecoration;
		static string ptdRooms;
		static string ptdChests;
		static string ptdChestContents;
		static string ptdSecrets;
		static string pttSecretsSource;
		static string pttSecretsRecoveredSource;
		static string pttMultiplayer;		
		/// <summary>
		/// The ids chest fields pair each of nine contents entries, numbered 1 to 9, with a
		/// matching Points entry.
		/// </summary>
		static int idsChestContents1;
		static int idsChestContents1Points;
		static int idsChestContents2;
		static int idsChestContents2Points;
		static int idsChestContents3;
		static int idsChestContents3Points;
		static int idsChestContents4;
		static int idsChestContents4Points;
		static int idsChestContents5; 
		static int idsChestContents5Points;
		static int idsChestContents6;
		static int idsChestContents6Points;
		static int idsChestContents7;
		static int idsChestContents7Points;
		static int idsChestContents8;
		static int idsChestContents8Points;
		static int idsChestContents9;
		static int idsChestContents9Points;
		static int idsCbd_chest__;
		static int idsCbdWord_challenge__;
		static int idsCbdNumber_challenge__;
		static int idsSceneLessThanThat; 
		static int idsSceneMoreThanThat;
		static int idsSceneNotANumber;
		static int idsCbdyou_found_a_new_room_;
		static int idsCbdyou_found_a_secret_;
		static int idsCbdScore_;
		static int idsCbd_points;
		static int idsTmeCbdChallenge;
		static int idsTmeCbdErase;
		static int idsTmeCbdScoreFactor; 
		static int idsTmeCbdScoreIncrementalFactor;
		static int idsTmeCbdPointsFactor;
		static int idsHigherOrLowerHint;
		static int idsSignificantDecimalDigits;
		static int idsSndCbdMathOperationPoints;
		static int idsSndCbdProblemPoints;
		static int idmgFontCbd;
		static int idmgFontCbdMath;
		static int idmgBoxWordInputWidth;
		static int idmgBoxNumInputWidth;
		static int idmSceneMoveAroundChallenger;
		static int idmErrContactMazeMakerInfo;
		/// <summary>
		/// The idl fields split into Btn, Lbl and Box names, a password character entry, and width
		/// and spacing entries.
		/// </summary>
		static int idlTitleButtonNewGame;
		static int idlTitleButtonLoadGame;
		static int idlBtnSolve;
		static int idlBtnContinue;
		static int idlBtnTurn;
		static int idlBtnLoad;
		static int idlBtnStart; 
		static int idlBtnSave;
		static int idlBtnSave1st;
		static int idlBtnEndGameNow;
		static int idlBtnEndGame;
		static int idlLblSave;
		static int idlLblGameEnd;
		static int idlLblSave1st;
		static int idlLblGameEndNow;
		static int idlLblPrefixCurrentPlayer;
		static int idlLblSaveGame;
		static int idlLblPrefixName;
		static int idlLblChallenge;
		static int idlLblMazeType;
		static int idlpasswordChar;
		static int idlLblTurnTextSeparator;
		static int idlLbl;
		static int idlBox;
		static int idlBtn; 
		static int idlGrp;
		static int idlBtnPadding;
		static int idlBoxNameWidth;
		static int idlBoxChallengeWidth;
		static int idlBoxMazeTypeWidth;
		static int idlBoxPassWidth;
		static int idlHSpace;
		static int idlVSpace;
		/// <summary>
		/// The idf fields form High, Med and Low tiers for points, secret types and exit, each tier
		/// with a Scene or Cutscene partner.
		/// </summary>
		static int idfSceneEnd;
		static int idfSceneEndPosition;
		static int idfSceneEndAllPlayers;
		static int idfPointsHigh;
		static int idfPointsHighCutscene;
		static int idfPointsMed;
		static int idfPointsMedCutscene;
		static int idfPointsLow;
		static int idfPointsLowCutscene;
		static int idfSecretTypesHigh;
		static int idfSceneSecretTypesHigh;
		static int idfSecretTypesMed;
		static int idfSceneSecretTypesMed;
		static int idfSecretTypesLow;
		static int idfSceneSecretTypesLow;
		static int idfExitHigh;
		static int idfSceneExitHigh;
		static int idfExitMed;
		static int idfSceneExitMed;
		static int idfExitLow;
		static int idfSceneExitLow;
		static int idfScenePlayerFinished;
		static int idfEntryScene;
		static int idfFoundExit;
		static int idfTmeCbdFoundExit;
		/// <summary>
		/// The idc fields come in three sets, Intro, WrongAnswer and RightAnswer, each with a
		/// chalkboard entry and Tme entries for chalkboard, sound and animation; the idcScene
		/// fields add MoveAround between Intro and Wrong.
		/// </summary>
		static int idcIntroChalkboard;
		static int idcTmeIntroChalkboard;
		static int idcTmeIntroSound;
		static int idcTmeIntroAnimation;
		static int idcWrongAnswerChalkboard;
		static int idcTmeWrongAnswerChalkboard;
		static int idcTmeWrongAnswerSound;
		static int idcTmeWrongAnswerAnimation;
		static int idcRightAnswerChalkboard;
		static int idcTmeRightAnswerChalkboard;
		static int idcTmeRightAnswerSound;
		static int idcTmeRightAnswerAnimation;
		static int idcSceneIntro;
		static int idcSceneMoveAround;
		static int idcSceneWrong;
		static int idcSceneRight;
		
		/// <summary>
		/// errContactAdmin, errContactMazeMaker, millisecondsToTryAccessing and the two log line
		/// counts are public static, so code outside Form1 can read or set them through the class
		/// name without a form instance.
		/// </summary>
		public static string errContactAdmin;
		
		public static string errContactMazeMaker;
		
		public static int millisecondsToTryAccessing;
			
		public static int numOfLinesForLogFiles; 
		
		public static int numOfLinesForLogFilesAdmin;
		
		/// <summary>
		/// cbdProblem is private and static, so it is shared by every Form1 but hidden from other
		/// classes.
		/// </summary>
		static string cbdProblem;
		
		/// <summary>
		/// globalMazeType is public static and starts null.
		/// </summary>
		public static string globalMazeType;

		/// <summary>
		/// The picture boxes and lblChalkboard are instance fields, null until created; each
		/// picture box name pairs a room part with a place such as Back, Left, Right or a chest
		/// corner.
		/// </summary>
		private PictureBox pBxPassageBack;
		private PictureBox pBxPassageRight;
		private PictureBox pBxPassageLeft;
		private PictureBox pBxLighting;
		private PictureBox pBxLightingShadow;
		private PictureBox pBxDeco1Back;
		private PictureBox pBxDeco1Left;
		private PictureBox pBxDeco1Right;
		private Label lblChalkboard;
		private PictureBox pBxChestRearLeft;
		private PictureBox pBxChestRearRight;
		private PictureBox pBxChestFrontRight;
		private PictureBox pBxChestFrontLeft;
		private PictureBox pBxChestContentsRearLeft;
		private PictureBox pBxChestContentsRearRight;
		private PictureBox pBxChestContentsFrontRight;
		private PictureBox pBxChestContentsFrontLeft;
		private PictureBox pBxDeco2Back;
		private PictureBox pBxDeco2Left;
		private PictureBox pBxDeco2Right;
		private PictureBox pBxSecret;
		private PictureBox pBxTitle;

		/// <summary>
		/// firstRoomRendering is the only flag here that starts true; all the others start false,
		/// so the form begins with every visibility flag off.
		/// </summary>
		private bool firstRoomRendering = true;
		private bool gameEndIsVisible = false;
		private bool aboutIsVisible = false;
		private bool solveIsVisible = false;
		private bool continueIsVisible = false;
		private bool keyInstructionsIsVisible = false;
		private bool facingChallenge = false;
		private bool readyToMove = false;
		private bool cutsceneRunning = false;
		private bool gameLoadIsVisible = false;
		private bool gameStartIsVisible = false;
		private bool gameSaveIsVisible = false;
		private bool gameSavePromptIsVisible = false;
		private bool playerSelectIsVisible = false;
		private bool titleButtonsIsVisible = false;
		private bool keyImageF5Visibility = false;
		private bool keyImageF6Visibility = false;
		private bool keyImageF7Visibility = false;
		private bool hasKeyWebPage = false; 
		/// <summary>
		/// answer starts at 0, and answerLst is created empty with each form, so code can add to it
		/// without a null check.
		/// </summary>
		private double answer = 0;
		private List<string> answerLst = new List<string>();
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// The constructor runs its steps in a fixed order. Path and default setup comes first,
		/// then the launch entry is logged, then index tables and content paths are set up, and
		/// only then is InitializeComponent called. The calls from Stack_pBx to TitleButtonsOn come
		/// after the designer controls exist.
		/// </summary>
		public Form1()
		{
			InitRootPaths();
			
			InitGeneralDefaults();
			
			// The log line joins a time stamp, a fixed label and Environment.NewLine, so each
			// entry ends its own line; it runs after InitRootPaths and InitGeneralDefaults have
			// completed.
			WriteToPlayerLogAdmin(Time.StampFormattedForFilename() + " - Challenge Maze Launch" + Environment.NewLine);
			
			InitRoomIdx();
			
			InitLayoutIdx();

			InitChallengerIdx();

			InitGameContentPaths();
				
			// InitializeComponent creates the designer controls; any call that uses one of those
			// control fields has to come after it, or it would find the field null.
			InitializeComponent();
					
			// Stack_pBx runs before MakeContextMenu, AdjustStagePosition and the startup scene.
			Stack_pBx();
			
			MakeContextMenu();
			
			AdjustStagePosition();
			
			// ShowStartupScene runs before TitleButtonsOn, so the title buttons are switched on
			// last, just before the closing log entry.
			ShowStartupScene(); 
			
			TitleButtonsOn();
			
			// This entry is written only when every step above has returned; if one throws, the
			// admin log keeps the launch entry without this completion entry.
			WriteToPlayerLogAdmin(Time.StampFormattedForFilename() + " - Challenge Maze Launch Complete" + Environment.NewLine);
		}

//  ADDED MENU ITEM		
        const int SYSMENU_ABOUT_ID = 0x1;
        
		// Import the external methods.
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetSystemMenu", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
		
        /// <summary>
        /// AppendMenu adds one item, with id uIDNewItem and text lpNewItem, to a menu handle such
        /// as the one GetSystemMenu returns for this window. CharSet.Auto selects the Unicode
        /// AppendMenuW entry point on current Windows. SetLastError lets Marshal.GetLastWin32Error
        /// report the cause when the call returns false.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "AppendMenu", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern bool AppendMenu(IntPtr hMenu, int uFlags,
		int uIDNewItem, string lpNewItem);  
	}
}
