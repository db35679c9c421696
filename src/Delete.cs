/*
 * Deletes files and subfolders on disk and turns failures into exceptions whose message ends with
 * the path after a "|" marker. DelFolderContents empties a folder but keeps the folder itself, and
 * DelFolder can also remove the folder. Each file goes through DelFile, which throws when the file
 * is absent instead of skipping it. Catch blocks drop the original exception, so callers see only
 * the message and the path.
 */
using System;
using System.IO;

internal class Delete
{
    public static void DelFolderContents(string folderPath)
    {
        DelFilesInAFolder(folderPath);
        // Files go first and then subfolders, so a missing folder is reported by the file step
        // before any subfolder is touched.
        DelFoldersInAFolder(folderPath);
    }
    public static void DelFoldersInAFolder(string folderPath)
    {
        if (Directory.Exists(folderPath))
        {
            DirectoryInfo directory = new DirectoryInfo(folderPath);
            DirectoryInfo[] directoryInfos = directory.GetDirectories();
            foreach (DirectoryInfo directoryInfo in directoryInfos)
            {
                try
                {
                    // Passing true removes the subfolder with everything below it in one call.
                    directoryInfo.Delete(true);
                }
                catch
                {
                    throw new Exception("Problem Deleting Folder: |" + directoryInfo.FullName);
                }
            }
        }
        else
        {
            throw new Exception("Folder to Delete Was Not Found: |" + folderPath);
        }
    }
    public static void DelFilesInAFolder(string filesFolder)
    {
        if (Directory.Exists(filesFolder))
        {
            string[] files = Directory.GetFiles(filesFolder);
            foreach (string file in files)
            {
                // A file that disappears between listing and deleting raises "File to Delete Was
                // Not Found" and stops the loop.
                DelFile(file);
            }
        }
        else
        {
            throw new Exception("Folder in Which to Delete Files Was Not Found: |" + filesFolder);
        }
    }
    public static void DelFile(string filePath)
    {
        if (File.Exists(filePath))
        {
            try
            {
                File.Delete(filePath);
            }
            catch
            {
                throw new Exception("Problem Deleting File: |" + filePath);
            }
        }
        else
        {
            throw new Exception("File to Delete Was Not Found: |" + filePath);
        }
    }
    public static void DelFolder(string folderPath, bool optionFolderContents)
    {
        // When false, the folder must already be empty, because Directory.Delete without recursion
        // throws on a non-empty folder and that surfaces here as "Problem Deleting Folder".
        if (optionFolderContents)
        {
            DirectoryInfo directory = new DirectoryInfo(folderPath);
            DirectoryInfo[] directoryInfos = directory.GetDirectories();
            FileInfo[] fileInfos = directory.GetFiles();
            foreach (FileInfo fileInfo in fileInfos)
            {
                DelFile(fileInfo.FullName);
            }
            foreach (DirectoryInfo directoryInfo in directoryInfos)
            {
                try
                {
                    directoryInfo.Delete(optionFolderContents);
                }
                catch
                {
                    throw new Exception("Problem Deleting Folder: |" + directoryInfo.FullName);
                }
            }
        }

        try
        {
            // With optionFolderContents true the folder was just emptied above, so this call only
            // removes the folder itself.
            Directory.Delete(folderPath, optionFolderContents);
        }
        catch
        {
            throw new Exception("Problem Deleting Folder: |" + folderPath);
        }
    }
}
