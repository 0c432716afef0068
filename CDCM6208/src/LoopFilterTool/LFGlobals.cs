using System;

namespace LoopFilterTool.Classes
{
    /// <summary>
    /// The values the loop-filter tool shows and edits, shared with the main view model, which
    /// fills them before the tool opens and sets the two actions.
    /// </summary>
    public class LFGlobals
    {
        private static LFGlobals _Instance = new LFGlobals();

        private MetricDouble _InHertz = new MetricDouble();
        private MetricDouble _RValue = new MetricDouble();
        private MetricDouble _MValue = new MetricDouble();
        private MetricDouble _NValue = new MetricDouble();
        private MetricDouble _PValue = new MetricDouble();
        private MetricDouble _VCOFrequency = new MetricDouble();
        private MetricDouble _PFDFrequency = new MetricDouble();
        private MetricDouble _OutHertz = new MetricDouble();
        private MetricDouble _Kvco = new MetricDouble();
        private MetricDouble _C1Value = new MetricDouble();
        private MetricDouble _C2Value = new MetricDouble();
        private MetricDouble _R2Value = new MetricDouble();
        private MetricDouble _C3Value = new MetricDouble();
        private MetricDouble _R3Value = new MetricDouble();
        private MetricDouble _CPCurrent = new MetricDouble();

        /// <summary>
        /// Runs the phase-noise window with the values in the tool.
        /// </summary>
        public Action RunPhaseNoise;

        /// <summary>
        /// Closes the tool and copies its values back.
        /// </summary>
        public Action OnApply;

        /// <summary>
        /// C1, C2 and R2 start at the loop filter the program starts with.
        /// </summary>
        private LFGlobals()
        {
            _C1Value.TextValue = "100p";
            _C2Value.TextValue = "22n";
            _R2Value.TextValue = "500";
        }

        public static LFGlobals Instance
        {
            get { return _Instance; }
        }

        public MetricDouble InHertz
        {
            get { return _InHertz; }
        }

        public MetricDouble RValue
        {
            get { return _RValue; }
        }

        public MetricDouble MValue
        {
            get { return _MValue; }
        }

        public MetricDouble NValue
        {
            get { return _NValue; }
        }

        public MetricDouble PValue
        {
            get { return _PValue; }
        }

        public MetricDouble VCOFrequency
        {
            get { return _VCOFrequency; }
        }

        public MetricDouble PFDFrequency
        {
            get { return _PFDFrequency; }
        }

        public MetricDouble OutHertz
        {
            get { return _OutHertz; }
        }

        public MetricDouble Kvco
        {
            get { return _Kvco; }
        }

        public MetricDouble C1Value
        {
            get { return _C1Value; }
        }

        public MetricDouble C2Value
        {
            get { return _C2Value; }
        }

        public MetricDouble R2Value
        {
            get { return _R2Value; }
        }

        public MetricDouble C3Value
        {
            get { return _C3Value; }
        }

        public MetricDouble R3Value
        {
            get { return _R3Value; }
        }

        public MetricDouble CPCurrent
        {
            get { return _CPCurrent; }
        }
    }
}
