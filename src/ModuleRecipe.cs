using System;
using System.Collections.Generic;

namespace NORLANIA
{
    /// <summary>
    /// One step of a process module's recipe
    /// </summary>
    public abstract class ModuleRecipeStep
    {
        /// <summary>
        /// For example, 15 means 1.5 seconds.
        /// </summary>
        public Int32 Time;      // .1 sec

        public abstract ModuleRecipeStep Copy();
    }

    /// <summary>
    /// A process module's recipe: a named list of steps
    /// </summary>
    public abstract class ModuleRecipe
    {
        public string Name = "";
        /// <summary>
        /// Only subclasses set this. NumOfSteps exposes it read-only.
        /// </summary>
        protected Int32 _NumOfSteps;
        protected List<ModuleRecipeStep> RecipeStep = new List<ModuleRecipeStep>();

        public Int32 NumOfSteps
        {
            get { return _NumOfSteps; }
        }

        public abstract void LoadRecipe(ModuleRecipe recipe);
        public abstract void AddStep(ModuleRecipeStep newStep);
        public abstract void Clear();
        public abstract Int32 GetRecipeTime_Tenths();
        public abstract Int32 GetTransferTime_Tenths();
        public abstract ModuleRecipe Copy();
        public abstract ModuleRecipeStep GetRecipeStep(int stepNum);
    }
}
