/*
 * Searches for a value step by step, guided only by an error measure. The caller alternates
 * RegistError and NextValue until IsSolved is true, and each time the error grows, the step is
 * halved and reversed.
 */
using System;

namespace Symerix.Optimum
{
public class SimpleSolver
{
    public static double Sample()
    {
        double val = 0;

        SimpleSolver solver = new SimpleSolver(1, 0.01);

        // Minimizes |2x+4| starting at 0 with step 1: the values go 0, 1, 0.5, 0, -0.5 and so on
        // until -2, where the error is 0 and the loop ends.
        while (!solver.IsSolved) {
            double e = Math.Abs(2 * val + 4);
            solver.RegistError(e);
            val = solver.NextValue(val);
        }

        return val;
    }

    private double m_eps;
    private double m_e = double.MaxValue;
    private double m_a;

    public bool IsSolved { get {return m_e <= m_eps; } }

    public SimpleSolver(double a0, double eps)
    {
        m_a = a0;
        m_eps = eps;
    }

    public void RegistError(double e)
    {
        if (double.IsNaN(e)) return;

        // NaN errors are ignored. The first real error never triggers a reversal, because m_e
        // starts at double.MaxValue.
        if (e > m_eps && e > m_e) {
            m_a /= -2;
        }

        m_e = e;
    }

    public double NextValue(double val)
    {
        if (IsSolved) return val;
        return val + m_a;
    }

}
}
