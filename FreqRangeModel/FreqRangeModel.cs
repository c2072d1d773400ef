/*
 * Models the frequency bands a radio can use, each with a lower and upper bound, a band index and
 * a display string for a combo box. BaseFreqRangeModel declares the three abstract getters and the
 * public freqRangeString field, which every subclass fills in its constructor. The eight fixed
 * subclasses return hard-coded bounds and an index from 1 to 8. CustomFreqRange keeps the bounds
 * passed to its constructor and reports -1, so callers can handle every band through the base
 * type.
 */
using System;

namespace ZALRIVIA.EvriRix.FreqRangeModel
{
    /// <summary>
    /// 机器频段基类
    /// </summary>
    public abstract class BaseFreqRangeModel
    {
        /// <summary>
        /// 频段范围的字符串描述，用于combobox显示
        /// </summary>
        public string freqRangeString;

        /// <summary>
        /// Upper band edge. Fixed subclasses return a constant, such as 480 for
        /// FreqRangeModel400_480, and CustomFreqRange returns the maximum its constructor received.
        /// </summary>
        public abstract Decimal getMaxinum();

        /// <summary>
        /// Lower band edge. For each fixed subclass it equals the first number in its
        /// freqRangeString, e.g. 400 for "400 - 480".
        /// </summary>
        public abstract Decimal getMinnum();

        /// <summary>
        /// 返回相对应频段下标
        /// </summary>
        /// <returns></returns>
        public abstract int getFreqRangeIndex();
    }

    /// <summary>
    /// 400 - 480 频段
    /// </summary>
    public class FreqRangeModel400_480 : BaseFreqRangeModel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FreqRangeModel400_480() {
            // Fixed bands put spaces around the dash, while CustomFreqRange joins its bounds with
            // a bare dash.
            freqRangeString = "400 - 480";
        
        }

        /// <summary>
        /// <see cref="BaseFreqRangeModel.getFreqRangeIndex()"/>
        /// </summary>
        /// <returns></returns>
        public override int getFreqRangeIndex()
        {
            // The fixed indices are 1 for 350-390, 2 for 400-440, 3 for 420-470, 4 for 360-470, 5
            // for 2400-2478, 6 for 136-174, 7 here and 8 for 400-500. No two fixed bands share an
            // index, and the order does not follow frequency.
            return 7;
        }

        public override decimal getMaxinum()
        {
            return 480;
        }

        public override decimal getMinnum()
        {
            return 400;
        }
    }
    /// <summary>
    /// 400 - 500 频段
    /// </summary>
    public class FreqRangeModel400_500 : BaseFreqRangeModel
    {
        public FreqRangeModel400_500()
        {
            freqRangeString = "400 - 500";
        }
        /// <summary>
        /// <see cref="BaseFreqRangeModel.getFreqRangeIndex()"/>
        /// </summary>
        /// <returns></returns>
        public override int getFreqRangeIndex()
        {
            // 8 is the largest fixed index. 400-500 overlaps 400-480 and 400-440, so one frequency
            // can fall inside several fixed bands.
            return 8;
        }

        public override decimal getMaxinum()
        {
            return 500;
        }

        public override decimal getMinnum()
        {
            return 400;
        }
    }

    /// <summary>
    /// 自定义频段
    /// </summary>
    public class CustomFreqRange : BaseFreqRangeModel
    {
        /// <summary>
        /// Bounds are stored exactly as passed, and the constructor does not check that the minimum
        /// is below the maximum.
        /// </summary>
        private decimal minFreqNum;
        private decimal maxFreqNum;

        public CustomFreqRange(decimal minFreqNum, decimal maxFreqNum) {
            this.minFreqNum = minFreqNum;
            this.maxFreqNum = maxFreqNum;
            // The "G" format keeps the decimal's scale, so CustomFreqRange(300m, 301.50m) yields
            // "300-301.50". VersionParameter joins these strings with commas, and fileToInfo
            // splits them back on ',' and '-'.
            freqRangeString = minFreqNum.ToString("G") + "-" + maxFreqNum.ToString("G");
        }

        /// <summary>
        /// <see cref="BaseFreqRangeModel.getFreqRangeIndex()"/>
        /// </summary>
        public override int getFreqRangeIndex()
        {
            // -1 sets custom bands apart from the fixed subclasses, whose indices all lie between
            // 1 and 8.
            return -1;
        }

        public override decimal getMaxinum()
        {
            return maxFreqNum;
        }

        public override decimal getMinnum()
        {
            return minFreqNum;
        }
    }

    /// <summary>
    /// 136 - 174 频段
    /// </summary>
    public class FreqRangeModel136_174 : BaseFreqRangeModel {
        public FreqRangeModel136_174()
        {
            freqRangeString = "136 - 174";
        }
        // <summary>
        /// <see cref="BaseFreqRangeModel.getFreqRangeIndex()"/>
        /// </summary>
        /// <returns></returns>
        public override int getFreqRangeIndex()
        {
            return 6;
        }

        public override decimal getMaxinum()
        {
            return 174;
        }

        public override decimal getMinnum()
        {
            return 136;
        }
    }

    /// <summary>
    /// 2400 - 2478 频段
    /// </summary>
    public class FreqRangeModel2400_2478 : BaseFreqRangeModel
    {
        public FreqRangeModel2400_2478()
        {
            freqRangeString = "2400 - 2478";
        }
        /// <summary>
        /// <see cref="BaseFreqRangeModel.getFreqRangeIndex()"/>
        /// </summary>
        /// <returns></returns>
        public override int getFreqRangeIndex()
        {
            return 5;
        }

        public override decimal getMaxinum()
        {
            return 2478;
        }

        public override decimal getMinnum()
        {
            return 2400;
        }
    }

    /// <summary>
    /// 350 - 390 频段
    /// </summary>
    public class FreqRangeModel350_390 : BaseFreqRangeModel
    {
        public FreqRangeModel350_390()
        {
            freqRangeString = "350 - 390";
        }
        /// <summary>
        /// <see cref="BaseFreqRangeModel.getFreqRangeIndex()"/>
        /// </summary>
        /// <returns></returns>
        public override int getFreqRangeIndex()
        {
            return 1;
        }

        public override decimal getMaxinum()
        {
            return 390;
        }

        public override decimal getMinnum()
        {
            return 350;
        }
    }

    /// <summary>
    /// 360 - 470 频段
    /// </summary>
    public class FreqRangeModel360_470 : BaseFreqRangeModel
    {
        public FreqRangeModel360_470()
        {
            freqRangeString = "360 - 470";
        }
        /// <summary>
        /// <see cref="BaseFreqRangeModel.getFreqRangeIndex()"/>
        /// </summary>
        /// <returns></returns>
        public override int getFreqRangeIndex()
        {
            return 4;
        }

        public override decimal getMaxinum()
        {
            return 470;
        }

        public override decimal getMinnum()
        {
            return 360;
        }
    }

    /// <summary>
    /// 400 - 440 频段
    /// </summary>
    public class FreqRangeModel400_440 : BaseFreqRangeModel
    {
        public FreqRangeModel400_440()
        {
            freqRangeString = "400 - 440";
        }
        /// <summary>
        /// <see cref="BaseFreqRangeModel.getFreqRangeIndex()"/>
        /// </summary>
        /// <returns></returns>
        public override int getFreqRangeIndex()
        {
            return 2;
        }

        public override decimal getMaxinum()
        {
            return 440;
        }

        public override decimal getMinnum()
        {
            return 400;
        }
    }

    /// <summary>
    /// 420 - 470 频段
    /// </summary>
    public class FreqRangeModel420_470 : BaseFreqRangeModel
    {
        public FreqRangeModel420_470()
        {
            freqRangeString = "420 - 470";
        }
        /// <summary>
        /// <see cref="BaseFreqRangeModel.getFreqRangeIndex()"/>
        /// </summary>
        /// <returns></returns>
        public override int getFreqRangeIndex()
        {
            return 3;
        }

        public override decimal getMaxinum()
        {
            return 470;
        }

        public override decimal getMinnum()
        {
            return 420;
        }
    }
}
