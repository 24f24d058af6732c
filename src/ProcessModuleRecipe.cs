/*
 * Keeps the step lists for two kinds of process-module recipe, spin and thermal, each made of a
 * step class and a recipe class. Every recipe mutator updates its list and the _NumOfSteps counter
 * together. AddStep and Copy store clones made by each step's Copy. LoadRecipe, GetRecipeStep and
 * InsertStep pass step objects by reference, so those steps stay shared with their source. Recipe
 * time is the sum of step Time values in tenths of a second.
 */
using System;
using System.Collections.Generic;

namespace NORLANIA
{
    public class SpinRecipeStep : ModuleRecipeStep
    {
        public Int32    Velocity;
        public Int32    Ramp;
        public uint     Exhaust;
        public int      []Nozzle;
        public Int32    ScanSpeed;
        public Int32    OscilationTime;

        /// <summary>
        /// Nozzle starts as an empty array rather than null, so Copy and the CSV writer can read
        /// its Length on a fresh step; OscilationTime and Time stay at zero.
        /// </summary>
        public SpinRecipeStep()
        {
            Velocity = 0;
            Ramp = 0;
            Exhaust = 0;
            ScanSpeed = 0;
            Nozzle = new Int32[0];
        }
        public override ModuleRecipeStep Copy()
        {
            SpinRecipeStep newStep = new SpinRecipeStep();
            newStep.Velocity = this.Velocity;
            newStep.Ramp = this.Ramp;
            newStep.Time = this.Time;
            newStep.Exhaust = this.Exhaust;
            newStep.OscilationTime = this.OscilationTime;
            // Nozzle gets a new array filled value by value, so editing the copy's nozzles leaves
            // the original step untouched.
            newStep.Nozzle = new Int32[this.Nozzle.Length];
            for (int i = 0; i < this.Nozzle.Length; i++) 
            {
                newStep.Nozzle[i] = this.Nozzle[i];
            }
            newStep.ScanSpeed = this.ScanSpeed;

            return newStep;
        }
    }
    public class SpinRecipe : ModuleRecipe 
    {
        private Int32           TRANSFER_TIME;
        private List<SpinRecipeStep>   Steps = new List<SpinRecipeStep>();

        public SpinRecipe()
        {
            // 180 tenths is 18 seconds.
            TRANSFER_TIME = 180;	// .1 sec
            // Steps already holds the list from its field initializer, so Clear can run before the
            // reassignment below.
            Clear();

            Steps = new List<SpinRecipeStep>();
        }
        /// <summary>
        /// The source must be a SpinRecipe or the cast throws; its step objects are added as they
        /// are, not cloned, so both recipes then share them.
        /// </summary>
        public override  void LoadRecipe(ModuleRecipe recipe) 
        {
            Clear();
            for (int i = 0; i < recipe.NumOfSteps; i++)
            {
                Steps.Add((SpinRecipeStep)(((SpinRecipe)recipe).GetRecipeStep(i)));
            }
            _NumOfSteps = recipe.NumOfSteps;
        }
        public override   void AddStep(ModuleRecipeStep newStep)
        {
            // The stored step is a clone, so the caller may keep editing newStep; a step of
            // another type fails the cast.
            SpinRecipeStep newSpinStep = (SpinRecipeStep)newStep.Copy();
            this.Steps.Add(newSpinStep);
            _NumOfSteps++;
        }
        public override  void Clear ()
        {
            Steps.Clear();
            _NumOfSteps = 0;
        }
        /// <summary>
        /// Steps of 50 and 120 give 170 tenths, or 17 seconds; an empty recipe gives 0.
        /// </summary>
        public override Int32 GetRecipeTime_Tenths()
        {
            Int32 tenths = 0;
            for (int i = 0; i < _NumOfSteps; i++)
            {
                tenths += this.Steps[i].Time;
            }
            return tenths;
        }
        public override    Int32 GetTransferTime_Tenths()
        {
            return TRANSFER_TIME;	// .1 sec
        }
        /// <summary>
        /// Each step goes through AddStep and is cloned, so the copy shares no step objects with
        /// this recipe.
        /// </summary>
        public override    ModuleRecipe Copy()
        {
            SpinRecipe newRecipe = new SpinRecipe();
            for (int i=0; i<_NumOfSteps; i++)
                newRecipe.AddStep(this.GetRecipeStep(i));
            return newRecipe;
        }
        public override     ModuleRecipeStep GetRecipeStep(int stepNum) 
        {
            // An index at or past the end returns null instead of throwing.
            if (stepNum >= this._NumOfSteps)
                return null;
            // CopyTo copies the list entry, which is a reference, so the caller receives the
            // stored step itself and edits to it change this recipe.
            SpinRecipeStep[] stepArray = new SpinRecipeStep[1];
            Steps.CopyTo(stepNum, stepArray, 0, 1);
            return stepArray[0];
        }
        /// <summary>
        /// Inserts the object itself, not a clone, and only at an index below the count; a larger
        /// index is ignored, so appending has to go through AddStep.
        /// </summary>
        public void InsertStep(SpinRecipeStep step, int index)
        {
            if (this._NumOfSteps > index)
            {
                Steps.Insert(index, step);
                _NumOfSteps++;
            }
        }
        public void DeleteStep(int index)
        {
            // An index at or past the count leaves the list and the counter unchanged.
            if (this._NumOfSteps > index)
            {
                Steps.RemoveAt(index);
                _NumOfSteps--;
            }
        }
    }
    public class ThermalRecipeStep : ModuleRecipeStep
    {
        public double   Temperature;
        public string   Method;
        public Int32 LiftPinHeight;
        public double Ramp;
        public ThermalRecipeStep()
        {
            Temperature = 0.00;
            Method = "Contact";
        }
        public override ModuleRecipeStep Copy()
        {
            return new ThermalRecipeStep { Temperature = Temperature, Method = Method, Time = Time, LiftPinHeight = LiftPinHeight, Ramp = Ramp };
        }
    }
    public class ThermalRecipe : ModuleRecipe
    {
       public const Int32  GOTO_LOAD_TIME = 30;
       public const Int32  GOTO_UNLOAD_TIME = 30;	// 3sec
       public const Int32  GOTO_PROCESS_TIME = 30;	// 3sec
       public const Int32  GOTO_SAFE_TIME = 30;	// 3sec

        private Int32 TRANSFER_TIME;	// .1 SEC

        public ThermalRecipe()
        {
            // 110 tenths is 11 seconds.
            TRANSFER_TIME = 110;	// .1 SEC
            Clear();
        }
        public override void Clear()
        {
            this.RecipeStep.Clear();
            _NumOfSteps = 0;
        }
        public override void AddStep(ModuleRecipeStep newStep) 
        {
            ThermalRecipeStep newThermStep = (ThermalRecipeStep)newStep.Copy();
            this.RecipeStep.Add(newThermStep);
            _NumOfSteps++;
        }
        public override Int32 GetRecipeTime_Tenths()
        {
            Int32 tenths = 0;
            for (int i = 0; i < _NumOfSteps; i++) tenths += this.RecipeStep[i].Time;
            return tenths;
        }
        public override Int32 GetTransferTime_Tenths()
        {
            return TRANSFER_TIME;
        }
        public override ModuleRecipe Copy()
        {
            ThermalRecipe newRecipe = new ThermalRecipe();
            for (int i = 0; i < _NumOfSteps; i++) newRecipe.AddStep(this.GetRecipeStep(i));
            return newRecipe;
        }
        /// <summary>
        /// As in SpinRecipe, the source must be a ThermalRecipe and its step objects are shared,
        /// not cloned.
        /// </summary>
        public override void LoadRecipe(ModuleRecipe recipe)
        {
            Clear();
            for (int i = 0; i < recipe.NumOfSteps; i++) this.RecipeStep.Add((ThermalRecipeStep)((ThermalRecipe)recipe).GetRecipeStep(i));
            _NumOfSteps = recipe.NumOfSteps;
        }
        public override ModuleRecipeStep GetRecipeStep(int stepNum)
        {
            if (stepNum >= this.NumOfSteps)
                return null;
            ThermalRecipeStep[] stepArray = new ThermalRecipeStep[1];
            this.RecipeStep.CopyTo(stepNum, stepArray, 0, 1);
            return stepArray[0];
        }
        public void InsertStep(ThermalRecipeStep step, int index)
        {
            if (this._NumOfSteps > index)
            {
                this.RecipeStep.Insert(index, step);
                _NumOfSteps++;
            }
        }
        public void DeleteStep(int index)
        {
            if (this._NumOfSteps > index)
            {
                this.RecipeStep.RemoveAt(index);
                _NumOfSteps--;
            }
        }
    }
}
