/*
 * Tallies a binary confusion matrix and derives the usual ratios from it. Set with two lists
 * resets and recounts from paired truth and prediction values, while Set with two bools adds one
 * pair to the existing counts, so callers using it call Clear first. MetrixAry fills a list with
 * the requested number of zeroed Metrics.
 */
using System;
using System.Collections.Generic;

namespace Symerix.Statistics
{
    public class Metrics
    {
        // 予測を横に、正解を縦
        public int TN{ get; private set;}
        public int FP{ get; private set;}
        public int FN{ get; private set;}
        public int TP{ get; private set;}

        public Metrics()
        {
            Clear();
        }
        /// <summary>
        /// Prints the counts in the order TN, FP, FN, TP.
        /// </summary>
        public override string ToString()
        {
            return $"({TN}, {FP}, {FN}, {TP})";
        }
        /// <summary>
        /// Each ratio divides doubles, so a zero denominator, such as with no counts at all, gives
        /// NaN rather than throwing. Example: TP 3, FP 1, FN 2, TN 4 gives accuracy 7/10 = 0.7.
        /// </summary>
        public double Accuracy()
        {
            // (TP+TN)/(TP+FP+TN+FN)
            double num = TP + TN;
            double den = TP + FP + TN + FN;
            return num / den;
        }

        public double ErrorRate()
        {
            return 1 - Accuracy();
        }

        /// <summary>
        /// Same example: precision 3/4 = 0.75.
        /// </summary>
        public double Precision()
        {
            double num = TP;
            double den = TP + FP;
            return num / den;
        }

        /// <summary>
        /// Same example: recall 3/5 = 0.6.
        /// </summary>
        public double Recall()
        {
            double num = TP;
            double den = TP + FN;
            return num / den;
        }

        public double Specificity()
        {
            double num = TN;
            double den = FP + TN;
            return num / den;
        }

        /// <summary>
        /// Same example: 6/(6+2+1) = 0.667, the harmonic mean of precision 0.75 and recall 0.6.
        /// </summary>
        public double F_Measure()
        {
            double num = TP * 2;
            double den = 2*TP + FN + FP;
            return num / den;
        }

        public void Clear()
        {
            TN = 0;
            FP = 0;
            FN = 0;
            TP = 0;
        }

        public void Set(List<bool> y_true, List<bool> y_pred)
        {
            Clear();
            // The counts are already cleared when mismatched lengths throw.
            if(y_true.Count != y_pred.Count)
            {
                throw new Exception("Metrics.Set:正解と予測");
            }

            for(int p=0; p<y_true.Count; p++)
            {
                bool ans = y_true[p];
                bool prd = y_pred[p];
                if(ans == false && prd == false)
                {
                    TN++;
                }
                else if(ans == false && prd == true)
                {
                    FP++;
                }
                else if(ans == true && prd == false)
                {
                    FN++;
                }
                else
                {
                    TP++;
                }
            }
        }
        public void Set(bool y_true, bool y_pred)
        {
            if(y_true == false && y_pred == false)
            {
                TN++;
            }
            else if(y_true == false && y_pred == true)
            {
                FP++;
            }
            else if(y_true == true && y_pred == false)
            {
                FN++;
            }
            else
            {
                TP++;
            }
        }
    }
    public class MetrixAry : List<Metrics>
    {
        public MetrixAry(int cou)
        {
            for(int a=0; a<cou; a++)
            {
                Add(new Metrics());
            }
        }
    }
}
