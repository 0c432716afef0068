/*
 * Saves and loads the register settings, input frequencies and loop-filter values as ".ini" text,
 * appends and reads ".pat" pattern lines, reads the same layout from a string array, and keeps a
 * four-entry recent-file list in the registry. Both load paths zero the four fractional solvers'
 * desired outputs, parse into the shared Registers, calculator and phase-noise singletons, then
 * call the caller's refresh action. The ini and array readers expect SaveFile's layout: register
 * lines, an "Inputs:" marker, two frequencies, a version line, then C1, R2 and C2. SaveFile and
 * both load commands catch errors and show them as messages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Common;
using LoopFilterTool.Classes;
using Microsoft.Win32;
using PhaseNoise;
using Sepecific6208;
using RelayCommand = GalaSoft.MvvmLight.Command.RelayCommand;
using Utilities = Common.Utilities;
using CDCM6208.ViewModel;

namespace CDCM6208
{
	public class CommonReadWrite {
		TopLevelVM _VM;
		/// <summary>
		/// Registry key holding RecentFile1 to RecentFile4, with RecentFile1 the newest.
		/// </summary>
		private RegistryKey _MyKey;
		public CommonReadWrite(TopLevelVM vm, RegistryKey myKey)
		{
			_MyKey = myKey;
			_VM = vm;
		}


		/// <summary>
		/// Suggests the last opened file, or a default name, and saves through SaveFile; returns
		/// true only when the user confirmed the dialog.
		/// </summary>
		public bool SaveRegistersCommand()
		{
			var dialog = new SaveFileDialog();
			dialog.FileName = GlobalValues.Instance.OpenedFile;

			if (string.IsNullOrEmpty(GlobalValues.Instance.OpenedFile)) dialog.FileName = @"CDCM6208_Settings";


			dialog.DefaultExt = ".ini";
			dialog.Filter = "Clock Settings documents (.ini)|*.ini";

			bool? result = dialog.ShowDialog();
			if (result == true) { SaveFile(dialog.FileName); }
			return result == true;
		}

		/// <summary>
		/// Appends one pattern line to the remembered ".pat" file, asking for a path only the first
		/// time. Existing lines are read first and written back before the new line, because
		/// File.CreateText replaces the file.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public void SaveFileJalvono()
		{ 
			string previousText = "";
			string file = GlobalValues.Instance.SpecialOpenFile;
			int numberOfPreviousPatterns = 0;
			if (string.IsNullOrEmpty(file))
			{
				var dialog = new SaveFileDialog();
				dialog.FileName = @"CDCM6208_Settings";
				dialog.DefaultExt = ".pat";
				dialog.AddExtension = true;
				bool? result = dialog.ShowDialog();
				if (result != true) { return; }
				file = dialog.FileName;
				GlobalValues.Instance.SpecialOpenFile = file;
			}
			else
			{
				StreamReader SR = File.OpenText(file);
				while (!SR.EndOfStream)
				{
					// One pattern a line, so the count is the number of lines read.
					previousText += SR.ReadLine() + "\n";

					numberOfPreviousPatterns++;
				}
				SR.Close();
			}
			// The line count, padded to three digits, prefixes the suggested text; e.g. a file
			// holding 5 lines gives "005001;...".
			string number = numberOfPreviousPatterns.ToString().PadLeft(3, '0');

			InputDialog.CreateInputDialog(false, (x) =>
				{
					StreamWriter SW = File.CreateText(file);
					string finalLine = x;
					// Hidden registers are left out unless SaveHidden is set.
					IEnumerable<Register> registersToSave = Registers.Instance.Where(z => !z.IsHidden);
					if (GlobalValues.SaveHidden) registersToSave = Registers.Instance;
					foreach (Register r in registersToSave)
					{
						// BinaryValue is split into its first and second 8 bits, each written as
						// two uppercase hex digits; e.g. "0000000100101010" gives "0x01 0x2A ".
						string first = r.BinaryValue.Substring(0, 8);
						string second = r.BinaryValue.Substring(8, 8);

						finalLine += "0x" + Convert.ToString(Convert.ToInt32(first, 2), 16).ToUpper().PadLeft(2, '0') + " ";
						finalLine += "0x" + Convert.ToString(Convert.ToInt32(second, 2), 16).ToUpper().PadLeft(2, '0') + " ";

					}
					SW.Write(previousText);
					SW.WriteLine(finalLine);

					SW.Close();
				}, "What should go before the register values", number + "001;new-pattern-from-GUI-------;SPI,DATA:0x00 0x00 ");

		}

		/// <summary>
		/// Moves fileName to the front of the recent list, in the registry and in the view model's
		/// four recent commands.
		/// </summary>
		private void HandleRegistry(string fileName)
		{
			try
			{
				// Built oldest first (RecentFile4 down to RecentFile1), so the appended name is
				// newest.
				List<string> fileNames = new List<string>();
				fileNames.Add((string)_MyKey.GetValue("RecentFile4", ""));

				fileNames.Add((string)_MyKey.GetValue("RecentFile3", ""));
				fileNames.Add((string)_MyKey.GetValue("RecentFile2", ""));
				fileNames.Add((string)_MyKey.GetValue("RecentFile1", ""));
				if (fileNames.Contains("")) fileNames.Remove("");
				if (fileNames.Contains(fileName)) fileNames.Remove(fileName);

				// Writing starts from the end, so the newest entry becomes RecentFile1; e.g.
				// stored a,b,c,d (RecentFile4 to 1) plus new e gives RecentFile1=e, 2=d, 3=c, 4=b,
				// and a is dropped.
				fileNames.Add(fileName);
				int i = fileNames.Count - 1;
				if (fileNames.Count >= 1)
				{
					string s;
					_MyKey.SetValue("RecentFile1", s = fileNames[i--], RegistryValueKind.String);
					_VM.Recent1Command.FilePath = s;
				}
				if (fileNames.Count >= 2)
				{
					string s;
					_MyKey.SetValue("RecentFile2", s = fileNames[i--], RegistryValueKind.String);
					_VM.Recent2Command.FilePath = s;
				}
				if (fileNames.Count >= 3)
				{
					string s;
					
					_MyKey.SetValue("RecentFile3", s = fileNames[i--], RegistryValueKind.String);
					_VM.Recent3Command.FilePath = s;
				}
				if (fileNames.Count >= 4)
				{
					string s;
					_MyKey.SetValue("RecentFile4", s = fileNames[i--], RegistryValueKind.String);
					_VM.Recent4Command.FilePath = s;
				}
			}
			catch (Exception ex)
			{
				Utilities.ShowMessage("Error dealing with registry" + ex.Message);
			}


		}
		/// <summary>
		/// Loads the pin mode command.
		/// </summary>
		/// <param name="pinMode">The pin mode.</param>
		/// <param name="refresh">The refresh.</param>
		public void LoadPinModeCommand(string[] pinMode, Action refresh)
		{

			// Desired outputs are zeroed before the new values are read in.
			FrequencyCalculator calc = (FrequencyCalculator)GlobalValues.Instance.FrequencyCalculator;
			calc.FractionalSolver1.DesiredOutput = 0;
			calc.FractionalSolver2.DesiredOutput = 0;
			calc.FractionalSolver3.DesiredOutput = 0;
			calc.FractionalSolver4.DesiredOutput = 0;

			try
			{
				ReadPinMode(pinMode);
				refresh();
			}
			catch (Exception ex)
			{
				Utilities.ShowMessage("Loading Pin Mode failed with Error: "+ex.Message);
			}
		}

		/// <summary>
		/// This is the function that the register model calls when the load button is pressed (innerload means that it was called by another window)
		/// </summary>
		/// <param name="fileName">Name of the file.</param>
		/// <param name="refresh">The refresh.</param>
		public void LoadRegistersCommand(string fileName, Action refresh)
		{
			FrequencyCalculator calc = (FrequencyCalculator)GlobalValues.Instance.FrequencyCalculator;
			calc.FractionalSolver1.DesiredOutput = 0;
			calc.FractionalSolver2.DesiredOutput = 0;
			calc.FractionalSolver3.DesiredOutput = 0;
			calc.FractionalSolver4.DesiredOutput = 0;

			StreamReader SR = null;
			try
			{
				// The file enters the recent list and OpenedFile before it is opened or parsed.
				HandleRegistry(fileName);
				GlobalValues.Instance.OpenedFile = fileName;
				SR = File.OpenText(fileName);
				// The type comes from the last three characters, any case; other types read
				// nothing but still refresh.
				String extension = fileName.Substring(fileName.Length - 3).ToLower();
				if (extension == "ini")
				{
					ReadIniFile(SR);
				}
				else if (extension == "pat")
				{
					// Only the first line of a ".pat" file is read.
					ReadPatFile(SR.ReadLine());
					SR.Close();
				}
				refresh();
			}
			catch (Exception ex)
			{
				Utilities.ShowMessage("Loading failed with Error: " + ex.Message);
			}
			finally
			{
				if (SR != null) SR.Close();
			}
		}
		/// <summary>
		/// Reads the pat file.
		/// </summary>
		/// <param name="line">The line.</param>
		public void ReadPatFile(string line)
		{
			// Skips the colon and the next ten characters, e.g. "SPI,DATA:0x00 0x00 " in the
			// default prefix, leaving the register bytes.
			string parsedLine = line.Substring(line.IndexOf(':') + 11);
			string[] hexValues = parsedLine.Split(' ');
			// Starting at -1 pairs the bytes: the first value is kept, and at counter 0 both bytes
			// go to register 0, at counter 2 the next two to register 1, and so on.
			int counter = -1;
			string finalString = "";
			foreach (string hex in hexValues)
			{
				finalString += hex.Substring(hex.IndexOf('x') + 1);
				if (counter % 2 == 0)
				{
					// Values beyond the last register end the parse.
					if (counter / 2 >= Registers.Instance.Count)
						return;
					Registers.Instance[counter / 2].SetValuesFromFile(finalString);
					finalString = "";
				}
				counter++;
			}
		}

		/// <summary>
		/// Writes "Register N: value" for all registers, including hidden ones, then the "Inputs:"
		/// block the readers expect.
		/// </summary>
		public void SaveFile(string fileName)
		{
			try
			{
				HandleRegistry(fileName);


				GlobalValues.Instance.OpenedFile = fileName;
				StreamWriter SW = File.CreateText(fileName);

				foreach (Register r in Registers.Instance)
				{
					SW.WriteLine("Register " + r.RegisterNumber + ": " + r.SaveValue);
				}
				SW.WriteLine("Inputs:");
				SW.WriteLine("Primary Input Frequency: " + _VM.Calculator.PriInput);
				SW.WriteLine("Secondary Input Frequency: " + _VM.Calculator.SecInput);
				SW.WriteLine(_VM.CurrentVersion);
				SW.WriteLine("C1: " + LFGlobals.Instance.C1Value.TextValue);
				SW.WriteLine("R2: " + LFGlobals.Instance.R2Value.TextValue);
				SW.WriteLine("C2: " + LFGlobals.Instance.C2Value.TextValue);
				SW.WriteLine("R3: " + LFGlobals.Instance.R3Value.TextValue);
				SW.WriteLine("C3: " + LFGlobals.Instance.C3Value.TextValue);
				SW.WriteLine("Charge Pump: " + LFGlobals.Instance.CPCurrent.TextValue);
				SW.Close();
			}
			catch (Exception ex)
			{
				Utilities.ShowMessage("Saving failed with Error: " + ex.Message);
			}

		}
		/// <summary>
		/// Reads the pin mode.
		/// </summary>
		/// <param name="pinMode">The pin mode.</param>
		private void ReadPinMode(string[] pinMode)
		{
			// Mirrors ReadIniFile over an array of lines.
			int counter = 0;
			string line = pinMode[counter];
			while (line.Contains("Register"))
			{
				// Outside TI mode only the first 22 register lines (counter 0 to 21) are applied.
				if (!GlobalValues.Instance.IsInTIMode && counter > 21)
				{
					counter++;
					line = pinMode[counter];
					break;
				}
				var finalLine = line.Substring(line.IndexOf(':') + 2);
				Registers.Instance[counter].SetValuesFromFile(finalLine);

				counter++;
				line = pinMode[counter];
			}
			// Scanning ends with counter on "Inputs:" or at the array end; the end case skips the
			// input and loop-filter fields.
			while ((line != "Inputs:") && (++counter != pinMode.Length))
			{
				line = pinMode[counter];
			}
			// Reaching the array end while looking for "Inputs:" leaves the frequencies and
			// loop-filter values unchanged.
			if (counter != pinMode.Length)
			{
				counter++;
				string line1 = pinMode[counter];
				counter++;
				string line2 = pinMode[counter];
				// CheckForLocal runs first, then the label up to the colon is removed before
				// parsing.
				_VM.Calculator.PriInput = Double.Parse(CleanupReadLine(Utilities.CheckForLocal(line1)));
				_VM.Calculator.SecInput = Double.Parse(CleanupReadLine(Utilities.CheckForLocal(line2)));
			}
			if (counter != pinMode.Length)
			{
				counter++;
				_VM.CurrentVersion = pinMode[counter];
				counter++;

				// Substring(4) drops a label like "C1: "; only C1, R2 and C2 are read, and the
				// later lines SaveFile writes are not.
				PhaseNoiseConstants.Instance.C1 = MetricDouble.GetNumericValue(pinMode[counter].Substring(4));
				counter++;

				PhaseNoiseConstants.Instance.R2 = MetricDouble.GetNumericValue(pinMode[counter].Substring(4));
				counter++;

				PhaseNoiseConstants.Instance.C2 = MetricDouble.GetNumericValue(pinMode[counter].Substring(4));
			}
		}


		/// <summary>
		/// Applies register lines in order, then seeks "Inputs:" and reads the fields after it;
		/// closes the reader itself.
		/// </summary>
		private void ReadIniFile(StreamReader SR)
		{
			string line = SR.ReadLine();
			int counter = 0;
			while (line.Contains("Register"))
			{
				// Outside TI mode only 22 registers are read; the rest are skipped by the
				// "Inputs:" search.
				if (!GlobalValues.Instance.IsInTIMode && counter > 21)
				{

					break;
				}
				var finalLine = line.Substring(line.IndexOf(':') + 2);
				Registers.Instance[counter].SetValuesFromFile(finalLine);

				line = SR.ReadLine();
				counter++;
			}
			while ((line != "Inputs:") && !SR.EndOfStream)
			{
				line = SR.ReadLine();
			}
			// A file ending at "Inputs:" or before it keeps the current frequencies.
			if (!SR.EndOfStream)
			{
				string line1 = SR.ReadLine();
				string line2 = SR.ReadLine();
				_VM.Calculator.PriInput = Double.Parse(CleanupReadLine(Utilities.CheckForLocal(line1)));
				_VM.Calculator.SecInput = Double.Parse(CleanupReadLine(Utilities.CheckForLocal(line2)));
			}
			if (!SR.EndOfStream)
			{
				_VM.CurrentVersion = SR.ReadLine();

				// Each label such as "C1: " is four characters, removed before the metric value is
				// parsed.
				PhaseNoiseConstants.Instance.C1 = MetricDouble.GetNumericValue(SR.ReadLine().Substring(4));
				PhaseNoiseConstants.Instance.R2 = MetricDouble.GetNumericValue(SR.ReadLine().Substring(4));
				PhaseNoiseConstants.Instance.C2 = MetricDouble.GetNumericValue(SR.ReadLine().Substring(4));
			}
			SR.Close();
		}

		/// <summary>
		/// Shows an open dialog and hands the chosen path to the file-loading overload.
		/// </summary>
		public void LoadRegistersCommand(Action refresh)
		{
			var dialog = new OpenFileDialog();

			dialog.FileName = @"6208Settings";
			dialog.DefaultExt = ".ini";
			dialog.Filter = "Clock Settings documents (.ini)|*.ini";

			bool? result = dialog.ShowDialog();
			if (result == true)
			{
				LoadRegistersCommand(dialog.FileName, refresh);
			}

		}

		/// <summary>
		/// Returns the trimmed text after the first colon; e.g. "Primary Input Frequency: 100"
		/// gives "100". Without a colon the whole line is trimmed.
		/// </summary>
		public string CleanupReadLine(string line)
		{
			return line.Substring(line.IndexOf(':') + 1).Trim();
		}

	}
}
