using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

namespace Dorneno.BackgroundServices
{
    /// <summary>
    /// Background service to allow calling extern programs.
    /// Using this service instead of calling a program directly can be necessary when calling programs needing a high execution 
    /// level or when executing a process that sometimes takes a long time to execute.
    /// </summary>
    public class DornenoBackgroundProcessExecuteProgram : DornenoBackgroundProcess
    {
        /// <summary>
        /// The work done by this background service.
        /// </summary>
        public override void Work()
        {
            try
            {
                m_App = CreateDornenoApp(GetName());


				if (m_App.Config.AllowExecuteProgram == true)
				{

					SetStartTime();

					StatusPercentage = 0;

					// Syntax: sProgram[:/status_file]://sParameters
					// Example: wait.cs 1:/status_file.txt://1
					//

					string sProgram = string.Empty;
					string sCLP = string.Empty;
					m_sStatusFile = string.Empty;
					int iPos = Parameters.IndexOf(sLastParamSeparator);

					if (iPos >= 0)
					{
						sProgram = Parameters.Substring(0, iPos);

						iPos += sLastParamSeparator.Length;

						if (iPos < Parameters.Length)
							sCLP = Parameters.Substring(iPos);

						iPos = sProgram.IndexOf(sParamSeparator);

						if (iPos >= 0)
						{
							if (iPos + sParamSeparator.Length < sProgram.Length)
								m_sStatusFile = sProgram.Substring(iPos + sParamSeparator.Length);

							sProgram = sProgram.Substring(0, iPos);
						}
					}

					// Check if program is valid...
					//
					if (sProgram.Length > 0 && sProgram.IndexOf("..") < 0)
					{
						// Get directoy of QuanoBex.exe as base...
						//
						string sProgramFile = App.GetExeDirectory("QuanoBex.exe");


						if (sProgramFile.Length > 0)
						{
							// Assemble absolute program name...
							//
							sProgramFile = DornenoGlobal.AssemblePath(sProgramFile, sProgram);



							if (File.Exists(sProgramFile) == true)
							{
								try
								{

									ProcessStartInfo psi = new ProcessStartInfo();

									psi.FileName = sProgramFile;
									psi.Arguments = sCLP;
									psi.UseShellExecute = false;
									psi.ErrorDialog = false;

									StatusPercentage = 5;

									Process p = Process.Start(psi);

									if (m_sStatusFile.Length > 0)
									{
										do
										{
											ReadStatusPercentageFromFile(m_sStatusFile,
												10, 100);

											Thread.Sleep(1000);
										}
										while (!p.HasExited);
									}
									else
									{
										// No status file given, just wait for process to end...
										//
										StatusPercentage = 20;
										p.WaitForExit();
									}

									p.Close();
								}
								catch (Exception ex)
								{

									Trace.WriteLine(ex);

								}
							}
							else
							{
								Trace.WriteLine("ExecuteProgram - Executable file not found: " + sProgramFile);
							}
						}
					}
					else
					{
						Trace.WriteLine("ExecuteProgram - Executable name missing or illegal: " + Parameters);
					}


					StatusPercentage = 100;
					Done = true;
					StatusText = "DONE";


				}
				else
				{

					Trace.WriteLine("The ExecuteProgram background task is not allowed. \r\nParameters: " + Parameters, "WARNING");

				}


			}
            catch (Exception ex)
            {

                Trace.WriteLine(ex);

            }
        }


        public override string GetName()
        {
            return "BACKGROUNDSERVICE_EXE";
        }

        /// <summary>
        /// Reads the first line of a file which can be given using 'status_file' in the parameters.
        /// The file can be written by the external program which is run by this background service.
        /// </summary>
        /// <param name="sStatusFile">The full path to the file containing the percentage</param>
        /// <param name="iPercentageStart">The start percentage</param>
        /// <param name="iPercentageEnd">The end percentage</param>
        private void ReadStatusPercentageFromFile(string sStatusFile, int iPercentageStart, int iPercentageEnd)
        {

            try
            {

                if (File.Exists(sStatusFile) == true)
                {

                    StreamReader srdr = new StreamReader(sStatusFile, System.Text.Encoding.GetEncoding(1252));


                    string sLine = srdr.ReadLine();

                    if (sLine != null && sLine.Length > 0)
                    {

                        string[] parts = sLine.Split('|');
                        int iPercentage = DornenoGlobal.ConvertNullToInt32(parts[0]);
                        StatusPercentage = iPercentageStart + (iPercentageEnd - iPercentageStart) * iPercentage / 100;

                    }


                    srdr.Close();

                }

            }
            catch { }
        }


        private string m_sStatusFile = string.Empty;
        private const string sParamSeparator = ":/";
        private const string sLastParamSeparator = "://";
    }
}
