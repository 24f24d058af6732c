/*
 * Converts spin recipes between SpinRecipe objects and comma-separated text files that hold one
 * line per step. For an existing file, LoadSpinRecipe first runs TestSpinRecipe. If that parse
 * fails, UpdateSpinRecipe pads short lines with zero fields and rewrites the file before the real
 * parse. Load and Test use the same field-by-field parsing, and SaveSpinRecipe writes the layout
 * they read, so a change to the column order has to be made in all three. The exhaust and
 * oscillation columns are read and written only when the matching XMLSettingsCalroLio flags are
 * on.
 */
using System;
using System.IO;

namespace NORLANIA
{
    /// <summary>
    /// Static class that manages spin coating recipes that are saved to a csv file.
    /// 
    /// Syntax for spin recipe file:
    /// (int)velocity,(int)ramp,(int)time,(int*)nozzle,0,(uint)exhaust,(int)oscilationTime,0,0,0,0,0,<newline>
    /// </summary>
    static class SpinRecipeManager
    {
        #region Publice Functions

        /// <summary>
        /// This reads the csv file; the 'name' defines the name of the spin program.
        /// The method then reads each line of the file, making a spin recipe step out of each.
        /// </summary>
        /// <param name="filename">The filename that we're trying to read. We need the filename to include the directory it is within</param>
        /// <param name="name">The name of the recipe</param>
        /// <returns>The SpinRecipe if it was read correctly, otherwise this is an empty recipe</returns>
        public static SpinRecipe LoadSpinRecipe(string filename, string name)
        {
            // Padding happens only when an existing file fails the test parse. Lines with fewer
            // than seven fields get zeros appended. Lines that fail for another reason, such as a
            // non-numeric value, are left as they are, and the parse below then throws.
            if (File.Exists(filename) && !TestSpinRecipe(filename))
            {
                UpdateSpinRecipe(filename);
            }
            string[] stepValues, nozzleValues;
            System.IO.StreamReader SR;
            SpinRecipeStep newSpinStep;
            SpinRecipe newRecipe = new SpinRecipe();

            try
            {
                // A missing or unreadable file returns an empty recipe with no Name instead of
                // throwing.
                SR = new System.IO.StreamReader(filename);   // Open the file
            }
            catch
            {
                return newRecipe;
            }
            try
            {
                while (true)
                {
                    string line = SR.ReadLine();

                    // Initialize the spin step
                    newSpinStep = new SpinRecipeStep();

                    // ReadLine returns null only at end of file; a blank line inside the file
                    // gives one empty field, and Convert.ToInt32 throws on it.
                    if (line == null)
                    {
                        break;
                    }
                    else
                    {
                        // Process the data of the next step
                        stepValues = line.Split(',');
                        newSpinStep.Velocity = Convert.ToInt32(stepValues[0]);
                        newSpinStep.Ramp = Convert.ToInt32(stepValues[1]);
                        newSpinStep.Time = Convert.ToInt32(stepValues[2]);
                        // The nozzle column is either "none" for no nozzles or nozzle numbers
                        // joined by dots, so "1.3" becomes the array [1, 3].
                        if (stepValues[3] == "none")
                        {
                            newSpinStep.Nozzle = new int[0];
                        }
                        else
                        {
                            nozzleValues = stepValues[3].Split('.');
                            newSpinStep.Nozzle = new int[nozzleValues.Length];
                            for (int i = 0; i < nozzleValues.Length; i++)
                            {
                                newSpinStep.Nozzle[i] = Convert.ToInt32(nozzleValues[i]);
                            }
                        }

                        // Column 4 is a placeholder that is never read. When a flag is off, its
                        // column is skipped and the step keeps zero, so a line shorter than seven
                        // fields still parses in that case.
                        if (XMLSettingsCalroLio.EnableExhaust) newSpinStep.Exhaust = Convert.ToUInt32(stepValues[5]);
                        if (XMLSettingsCalroLio.EnableOscillation) newSpinStep.OscilationTime = Convert.ToInt32(stepValues[6]);

                        newRecipe.AddStep(newSpinStep);
                    }
                }
            }
            catch
            {
                SR.Close();
                throw;
            }
            // The name comes from the caller, not the file, and is set only when the whole file
            // has parsed.
            newRecipe.Name = name;
            SR.Close();

            return newRecipe;
        }

        /// <summary>
        /// Saves a spin recipe to the standard csv format:
        /// (int)velocity,(int)ramp,(int)time,(int*)nozzle,0,(uint)exhaust,(int)oscilationTime,0,0,0,0,0,<newline>
        /// </summary>
        /// <param name="filename">The filename within it's directory.</param>
        /// <param name="recipe">The recipe</param>
        public static void SaveSpinRecipe(string filename, SpinRecipe recipe)
        {
            int i, j;
            string nozzleString;
            // append is false, so an existing file is replaced; the recipe's Name is not written.
            System.IO.StreamWriter SW = new System.IO.StreamWriter(filename, false);

            for (i = 0; i < recipe.NumOfSteps; i++)
            {
                SW.Write(Convert.ToString(((SpinRecipeStep)recipe.GetRecipeStep(i)).Velocity));
                SW.Write(",");
                SW.Write(Convert.ToString(((SpinRecipeStep)recipe.GetRecipeStep(i)).Ramp));
                SW.Write(",");
                SW.Write(Convert.ToString(((SpinRecipeStep)recipe.GetRecipeStep(i)).Time));
                SW.Write(",");
                // Nozzles are joined with dots and the trailing dot is removed: [1, 3] gives
                // "1.3." and then "1.3". An empty array is written as "none", which LoadSpinRecipe
                // turns back into an empty array.
                if (((SpinRecipeStep)recipe.GetRecipeStep(i)).Nozzle.Length > 0)
                {
                    nozzleString = "";
                    for (j = 0; j < ((SpinRecipeStep)recipe.GetRecipeStep(i)).Nozzle.Length; j++)
                    {
                        nozzleString += ((SpinRecipeStep)recipe.GetRecipeStep(i)).Nozzle[j];
                        nozzleString += '.';
                    }
                    nozzleString = nozzleString.Remove(nozzleString.Length - 1);
                }
                else
                {
                    nozzleString = "none";
                }
                SW.Write(nozzleString);
                SW.Write(",");
                // Column 4 is always written as zero and is never read back.
                SW.Write("0");
                SW.Write(",");
                if (XMLSettingsCalroLio.EnableExhaust)
                {
                    SW.Write(Convert.ToString(((SpinRecipeStep)recipe.GetRecipeStep(i)).Exhaust));
                    SW.Write(",");
                }
                else
                {
                    // With exhaust disabled, the column holds 100 instead of the step's value; a
                    // load with the flag on would then read 100.
                    SW.Write("100");
                    SW.Write(",");
                }
                if (XMLSettingsCalroLio.EnableOscillation)
                {
                    SW.Write(Convert.ToString(((SpinRecipeStep)recipe.GetRecipeStep(i)).OscilationTime));
                    SW.Write(",");
                }
                else
                {
                    SW.Write("0");
                    SW.Write(",");
                }
                // These five zero columns make twelve fields per line, which keeps every saved
                // line above the seven-field limit that UpdateSpinRecipe pads.
                SW.Write("0");
                SW.Write(",");
                SW.Write("0");
                SW.Write(",");
                SW.Write("0");
                SW.Write(",");
                SW.Write("0");
                SW.Write(",");
                SW.Write("0");
                SW.Write(",");
                // Every field, the last included, is followed by a comma, so splitting a saved
                // line gives twelve values plus an empty thirteenth.
                SW.Write("\r\n");
                SW.Flush();
            }
            SW.Close();
        }

        /// <summary>
        /// Simple method that returns true if we're able to read (without error) the spin recipe that we're passed
        /// </summary>
        /// <param name="filename">The full filename of the spin recipe</param>
        /// <returns></returns>
        public static bool TestSpinRecipe(string filename)
        {
            string[] stepValues, nozzleValues;
            System.IO.StreamReader SR;
            SpinRecipeStep newSpinStep;
            // The recipe built here is discarded; only whether every line parses matters.
            SpinRecipe newRecipe = new SpinRecipe();

            try
            {
                SR = new System.IO.StreamReader(filename);   // Open the file
            }
            catch
            {
                return false;
            }
            try
            {
                // This parse must stay identical to the one in LoadSpinRecipe, because a file that
                // passes here is loaded without padding.
                while (true)
                {
                    string line = SR.ReadLine();

                    // Initialize the spin step
                    newSpinStep = new SpinRecipeStep();

                    if (line == null)
                    {
                        break;
                    }
                    else
                    {
                        // Process the data of the next step
                        stepValues = line.Split(',');
                        newSpinStep.Velocity = Convert.ToInt32(stepValues[0]);
                        newSpinStep.Ramp = Convert.ToInt32(stepValues[1]);
                        newSpinStep.Time = Convert.ToInt32(stepValues[2]);
                        if (stepValues[3] == "none")
                        {
                            newSpinStep.Nozzle = new int[0];
                        }
                        else
                        {
                            nozzleValues = stepValues[3].Split('.');
                            newSpinStep.Nozzle = new int[nozzleValues.Length];
                            for (int i = 0; i < nozzleValues.Length; i++)
                            {
                                newSpinStep.Nozzle[i] = Convert.ToInt32(nozzleValues[i]);
                            }
                        }
                        if (XMLSettingsCalroLio.EnableExhaust) newSpinStep.Exhaust = Convert.ToUInt32(stepValues[5]);
                        if (XMLSettingsCalroLio.EnableOscillation) newSpinStep.OscilationTime = Convert.ToInt32(stepValues[6]);

                        newRecipe.AddStep(newSpinStep);
                    }
                }
                SR.Close();
            }
            catch
            {
                // Any parse error ends the test with false after the reader is closed.
                SR.Close();
                return false;
            }
            return true;
        }
        #endregion
        #region Private Functions
        /// <summary>
        /// Reads the whole file, appends seven zero fields to each line that splits into fewer than
        /// seven parts, and writes all lines back. For example, "1000,50,30,none," has five parts
        /// and becomes "1000,50,30,none,0,0,0,0,0,0,0,", whose columns 5 and 6 are zero. A read
        /// failure throws to the caller.
        /// </summary>
        private static bool UpdateSpinRecipe(string filename)
        {
            string[] spinRecipeString = File.ReadAllLines(filename);
            for (int i = 0; i < spinRecipeString.Length; i++)
                if (spinRecipeString[i].Split(',').Length < 7) spinRecipeString[i] = spinRecipeString[i] + "0,0,0,0,0,0,0,";
            // The loop body runs once: it returns false if the write fails and breaks after a
            // successful write.
            while (true)
            {
                try
                {
                    File.WriteAllLines(filename, spinRecipeString);
                }
                catch
                {
                    return false;
                }
                break;
            }
            return true;
        }
        #endregion
    }
}
