/*
 * Deletes files from directories picked by name tokens in a pipe-separated parameter string and
 * counts the files that could not be removed. The last parameter is a status template whose "%1"
 * receives the failure count, and all earlier parameters are directory tokens. Work maps each
 * token to a configured path and wildcard list and calls DeleteFilesFromDir. That method splits
 * the wildcards on "|" and passes each match list to DeleteFiles, which adds to
 * m_iFailedFilesCount. An abort is checked between directories, and the final status is set even
 * after an exception.
 */
using System;
using System.Diagnostics;

using Dorneno.GaltaNia;
using Dorneno.EvdaBex;
using Dorneno.Signing.Common;
using Dorneno.SigningService.Client;

namespace Dorneno.BackgroundServices
{
    #region "Classes"

    class DornenoBackgroundProcessCleanDir : DornenoBackgroundProcess
    {
        private string[] m_sArrParameters;
        /// <summary>
        /// Accumulates over every directory in the run and selects between "DONE" and the filled-in
        /// template at the end.
        /// </summary>
        private int m_iFailedFilesCount;

        #region "Constructor"

        public DornenoBackgroundProcessCleanDir()
            : base(false)
        {
        }

        #endregion

        #region "Override Public Methods"

        override public void Work()
        {
            string sStatus = string.Empty;

            try
            {
                m_App = CreateDornenoApp(GetName());
                m_App.User.LoadUserData(User);
                StatusText = "BACKGROUNDSERVICE_CLEANDIR_STATUS";
                if (Parameters.Length > 0)
                {
                    m_sArrParameters = Parameters.Split('|');
                    // The last piece is the message template, not a directory, so the loop below
                    // stops one short of it.
                    sStatus = m_sArrParameters[m_sArrParameters.Length - 1];

                    string sDir = string.Empty;
                    string sExtensions = string.Empty;
                    string sDefaultPath = string.Empty;
                    // Integer share per directory. For "TEMPPATH|COMMONPATH|<template>" there are
                    // 2 directories, giving 50, and three directories give 33.
                    int iPercentage = (100 / (m_sArrParameters.Length-1));
                    for (int iCnt = 0; iCnt < m_sArrParameters.Length - 1; iCnt++)
                    {
                        if (ProcessState == BackgroundProcessState.AbortProcess) break;

                        sDir = m_sArrParameters[iCnt];
                        sDefaultPath = string.Empty;
                        sExtensions = string.Empty;

                        // An unrecognised token leaves the path empty, and DeleteFilesFromDir then
                        // does nothing for it.
                        switch (sDir)
                        {
                            case "TEMPPATH":
                                {
                                    sDefaultPath = m_App.Config.TempPath;
                                    sExtensions = "*.*";
                                    break;
                                }
                            case "COMMONPATH":
                                {
                                    sDefaultPath = m_App.Config.CommonPath;
                                    sExtensions = "*.*";
                                    break;
                                }
                            case "COMMONPATH_QRY":
                                {
                                    sDefaultPath = m_App.Config.CommonPath;
                                    sExtensions = "*.Qry";
                                    break;
                                }
                            case "TEMPPATH_PDFPNG":
                                {
                                    sDefaultPath = m_App.Config.ScanRoot;
                                    // Two patterns, each searched separately after
                                    // DeleteFilesFromDir splits them on "|".
                                    sExtensions = "*.pdf|*.png";
                                    break;
                                }
                            case "MERGEPATH":
                                {
                                    sDefaultPath = DornenoGlobal.AssemblePath(m_App.Config.DotRoot, m_App.Config.MergeDirName);
                                    sExtensions = @"*\*.*";
                                    break;
                                }
                            case "DDCDOWNLOADPATH":
                                {
                                    sDefaultPath = m_App.Config.DDCServerDownloadPath;
                                    sExtensions = "*.*";
                                    break;
                                }
                            case "CONNECT_TEMPFILES":
                                {
                                    sDefaultPath = m_App.Config.ConnectTempPath;
                                    sExtensions = "*.*";
                                    break;
                                }
                        }
                        
                        DeleteFilesFromDir(sDefaultPath, sExtensions);

                        // Set after the directory is processed using the zero-based index, so with
                        // 50 per directory the reports are 0 and then 50; the value 100 is set
                        // only after the loop.
                        StatusPercentage = iPercentage * iCnt;
                    }
                }
            }
            catch (Exception er)
            {
                Trace.WriteLine(er);
            }

            StatusPercentage = 100;
            // With 3 failures and the template "%1 failed", the text becomes the count as
            // formatted by ConvertNumToStr followed by " failed". With no failures it is "DONE".
            StatusText = m_iFailedFilesCount == 0 ? "DONE" : sStatus.Replace("%1", DornenoGlobal.ConvertNumToStr(m_iFailedFilesCount));
            Done = true;

            return;
        }

        /// <summary>
        /// Skips an empty or non-existent directory. An empty wildcard list deletes every file the
        /// directory listing returns, and otherwise each wildcard is listed and deleted in turn.
        /// </summary>
        private void DeleteFilesFromDir(string sDir, string sExtensions)
        {
            try
            {
                if (sDir.Length > 0 && DornenoFSO.DirectoryExists(sDir))
                {
                    if (sExtensions.Length == 0)
                    {
                        DeleteFiles(DornenoFSO.GetFiles(sDir));
                    }
                    else
                    {
                        foreach (string sExtension in sExtensions.Split('|'))
                        {
                            DeleteFiles(DornenoFSO.GetFiles(sDir, sExtension));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        /// <summary>
        /// Counts each file whose deletion reports false. An exception stops the rest of this batch
        /// without counting those files.
        /// </summary>
        private void DeleteFiles(string[] sArrFiles)
        {
            try
            {
                foreach (string sFile in sArrFiles)
                {
                    if (!DornenoFSO.DeleteFile(sFile))
                    {
                        m_iFailedFilesCount += 1;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }
        }

        public override string GetName()
        {
            return "BACKGROUNDSERVICE_CLEANDIR";
        }

        #endregion
    };
    #endregion
}
