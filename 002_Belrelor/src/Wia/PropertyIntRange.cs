/*
 * Holds four values for an integer range and for a floating-point range. Each value is set once by
 * the constructor and only read afterwards, since no member changes it. Min, Max and Default
 * return the constructor's first three arguments in that order. Other returns the fourth argument
 * as given, and the code gives it no further meaning.
 */
namespace Belrelor.Wia {
    public class PropertyIntRange {
        private int _min;
        private int _max;
        private int def;
        private int other;

        // ------------------------------ //
        // PROPERTIES
        // ------------------------------ //

        public int Min { get { return _min; } }
        public int Max { get { return _max; } }
        public int Default { get { return def; } }
        public int Other { get { return other; } }

        // ------------------------------ //
        // CONSTRUCTORS
        // ------------------------------ //

        public PropertyIntRange(int min, int max, int def, int other) {
            _min = min;
            _max = max;
            this.def = def;
            this.other = other;
        }
    }

    public class PropertyFloatRange {
        private double _min;
        private double _max;
        private double def;
        private double other;

        // ------------------------------ //
        // PROPERTIES
        // ------------------------------ //

        public double Min { get { return _min; } }
        public double Max { get { return _max; } }
        public double Default { get { return def; } }
        public double Other { get { return other; } }

        // ------------------------------ //
        // CONSTRUCTORS
        // ------------------------------ //

        public PropertyFloatRange(double min, double max, double def, double other) {
            _min = min;
            _max = max;
            this.def = def;
            this.other = other;
        }
    }
}
