/*
 * Hands out the view models through instance properties backed by static fields, so every locator
 * instance shares the same objects, each built on its first read.
 */
namespace CDCM6208.ViewModel
{
    /// <summary>
    /// Application resource "Locator": gives the windows their view models, each made on first
    /// use and shared afterwards.
    /// </summary>
    public class ViewModelLocator
    {
        private static TopLevelVM _TopLevel;
        private static FrequencyPlannerVM _FrequencyPlanner;

        public TopLevelVM TopLevel
        {
            get
            {
                if (_TopLevel == null)
                {
                    _TopLevel = new TopLevelVM();
                }
                return _TopLevel;
            }
        }

        public FrequencyPlannerVM FrequencyPlanner
        {
            get
            {
                if (_FrequencyPlanner == null)
                {
                    _FrequencyPlanner = new FrequencyPlannerVM();
                }
                return _FrequencyPlanner;
            }
        }

        /// <summary>
        /// Cleans up only the top-level view model, and only if it was created; the frequency
        /// planner one is left untouched.
        /// </summary>
        public static void Cleanup()
        {
            if (_TopLevel != null)
            {
                _TopLevel.Cleanup();
            }
        }
    }
}
