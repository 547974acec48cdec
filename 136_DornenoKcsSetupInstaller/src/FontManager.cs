using log4net;
using System;
using System.IO;
using Microsoft.Win32;

namespace Dorneno.Kcs.Setup.Installer
{
    public class FontManager
    {
        public FontManager()
        {

        }


        /// <summary>
        /// Copies each .ttf file into the Windows Fonts folder and registers it under HKLM, keyed
        /// by the file name without extension. A font whose file already exists there is neither
        /// copied nor registered again. A font that fails to install is logged with its exception
        /// and the remaining fonts are still processed.
        /// </summary>
        public static void InstallFont(string fontPath)
        {
            try
            {
                logger.DebugFormat("Font path direcotry: {0}", fontPath);
                // A missing font folder is a silent no-op.
                if (Directory.Exists(fontPath))
                {
                    //Getting Font List from Font Path Directory
                    var fontFiles = Directory.GetFiles(fontPath, "*.ttf");
                    if (fontFiles != null)
                    {
                        logger.DebugFormat("Total font files: {0}", fontFiles.Length);
                        foreach (var fontFilePath in fontFiles)
                        {
                            logger.DebugFormat("Installing font: {0}", fontFilePath);
                            try
                            {
                            var fileName = Path.GetFileName(fontFilePath);
                            var fontName = Path.GetFileNameWithoutExtension(fontFilePath);

                            //Copy Font File into font Directory        
                            var fontDestination = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "Fonts", fileName);
                            if (!File.Exists(fontDestination))
                            {
                                File.Copy(fontFilePath, fontDestination);
                                //Register the font for the machine
                                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts", fontName, fileName, RegistryValueKind.String);
                                logger.Debug("Font successfully installed");
                            }
                            else
                            {
                                logger.Debug("Font is already installed");
                            }
                            }
                            catch (Exception ex)
                            {
                                logger.Error(string.Format("Font installation failed: {0}", fontFilePath), ex);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
            }
        }

        private static ILog logger = log4net.LogManager.GetLogger(typeof(FontManager));
    }
}
