using System;
using System.IO;

internal class Copy
{
    private static DirectoryInfo oSourceFolder;
    private static DirectoryInfo[] oSourceSubFolders;
    private static FileInfo[] oSourceFiles;
    /// <summary>
    /// Copies one folder contents from the source path to the target path.
    /// Note - Does not create source folder in the target folder. Copies the contents only.
    /// Set optionOverwrite true to overwrite file of the same name.
    /// Set false to avoid updating existing file.
    /// Set optionSubFolders true to have subfolders also updated.
    /// Set false to avoid having source subfolders updated.
    /// Set optionCreateFolder true to create target folder if it does not already exist.
    /// Set false to throw an error informing you target folder does not exist.
    /// </summary>
    public static void CpyFiles(string sourceFolderPath, string targetFolderPath, bool optionOverwrite, bool optionSubFolders, bool optionCreateFolder)
    {
        if (Directory.Exists(sourceFolderPath))
        {
            oSourceFolder = new DirectoryInfo(sourceFolderPath);
            if (Directory.Exists(targetFolderPath) || optionCreateFolder)
            {
                if (!Directory.Exists(targetFolderPath))
                {
                    try
                    {
                        Directory.CreateDirectory(targetFolderPath);
                    }
                    catch
                    {
                        throw new Exception("Problem Creating Folder to Which to Copy: |" + targetFolderPath);
                    }
                }

                oSourceSubFolders = oSourceFolder.GetDirectories();
                oSourceFiles = oSourceFolder.GetFiles();
                foreach (FileInfo fileInfo in oSourceFiles)
                {
                    if (optionOverwrite || !File.Exists(Path.Combine(targetFolderPath, fileInfo.Name)))
                        CpyFile(fileInfo.FullName, Path.Combine(targetFolderPath, fileInfo.Name), optionOverwrite);
                }
                if (optionSubFolders)
                {
                    foreach (DirectoryInfo directoryInfo in oSourceSubFolders)
                    {
                        string targetDirectoryPath = Path.Combine(targetFolderPath, directoryInfo.Name);
                        CpyFiles(directoryInfo.FullName, targetDirectoryPath, optionOverwrite, optionSubFolders, optionCreateFolder);
                    }
                }
            }
            else
            {
                throw new Exception("Target Folder Does Not Exist: |" + targetFolderPath);
            }
        }
        else
        {
            throw new Exception("Source Folder Does Not Exist: |" + sourceFolderPath);
        }
    }
    /// <summary>
    /// Copies one file to another. Set optionOverwrite true to overwrite existing target file.
    /// Set false to throw error informing you the target file already exists.
    /// </summary>
    public static void CpyFile(string sourceFilePath, string targetFilePath, bool optionOverwrite)
    {
        if (File.Exists(sourceFilePath))
        {
            if (!File.Exists(targetFilePath) || optionOverwrite)
            {
                try
                {
                    File.Copy(sourceFilePath, targetFilePath, optionOverwrite);
                }
                catch
                {
                    throw new Exception("Problem Copying Source File Path: |" + sourceFilePath + @"*" + Environment.NewLine + "To Target File Path: |" + targetFilePath);
                }
            }
            else
            {
                throw new Exception("Target File Already Exists: |" + targetFilePath);
            }
        }
        else
        {
            throw new Exception("Source File Does Not Exist: |" + sourceFilePath);
        }
    }

    public static void MoveTextfileContents(string sourceTextfilePath, string targetTextfilePath, bool optionOverwrite, bool optionEncapsulate, bool optionBackup, string logPath)
    {
        /// Check if source exists. if not, exit
        if (File.Exists(sourceTextfilePath))
        {
            if (!File.Exists(targetTextfilePath) || optionOverwrite)
            {
                try
                {
                    string appendedText = "";
                    string takenText = "";
                    /// Import source contents
                    appendedText = File.ReadAllText(sourceTextfilePath);
                    /// Import target contents
                    takenText = File.Exists(targetTextfilePath) ? File.ReadAllText(targetTextfilePath) : "";
                    if (optionBackup)
                    {
                        /// Create a copy of source text
                        File.WriteAllText(sourceTextfilePath + "old", appendedText);
                        /// Create a copy of target text
                        File.WriteAllText(targetTextfilePath + "old", takenText);
                    }
                    if (optionEncapsulate)
                    {
                        /// Surround copied text with a bounding box.
                        if (appendedText != "")
                            appendedText = "\n_________________________________________________________________________________________________________________\n" + Time.Stamp() + " " + sourceTextfilePath + "\n_________________________________________________________________________________________________________________\n" + appendedText + "\n_________________________________________________________________________________________________________________\n" + Time.Stamp() + " " + sourceTextfilePath + "\n_________________________________________________________________________________________________________________\n\n";
                        else
                            appendedText = Time.Stamp() + " " + sourceTextfilePath + " contents NULL\n";
                    }

                    File.WriteAllText(targetTextfilePath, appendedText + takenText);
                    File.WriteAllText(sourceTextfilePath, "");
                }
                catch (Exception)
                {
                    throw new Exception("Problem Moving Source Textfile Path: |" + sourceTextfilePath + @"*" + Environment.NewLine + "To Target Textfile Path: |" + targetTextfilePath);
                }
            }
            else
            {
                /// target does exist and overwrite option was false..
            }
        }
        else
        {
            ///source does not exist
        }
    }

    public static bool CreateFolder(string folderPath)
    {
        try
        {
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            return true;
        }
        catch
        {
            return false;
        }
    }
    private static bool IsFileNewer(FileInfo sF, string tgtPath)
    {
        var tF = new FileInfo(tgtPath);
        if (sF.LastWriteTime > tF.LastWriteTime)
        { return true; }
        else
        { return false; }
    }
}
