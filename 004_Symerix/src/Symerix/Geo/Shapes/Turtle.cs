/*
 * A turtle-style pen holding a position, a heading in radians, a step length and a turn step.
 * MoveV moves by Velocity along the heading, MoveH moves by Velocity perpendicular to it, and
 * MoveA turns by AngleVelocity. The overloads taking a value store it first, so later
 * parameterless calls repeat it.
 */
namespace Symerix.Geometry
{
  public class Turtle
  {
    //
    // Property.
    //
    public double X { get; private set; } = 0;
    public double Y { get; private set; } = 0;
    public double Angle { get; private set; } = 0;
    public double Velocity { get; private set; } = 0;
    /// <summary>
    /// Starts at 0, so MoveA() does nothing until Clear sets 90° in radians or MoveA(a) sets a
    /// value.
    /// </summary>
    public double AngleVelocity { get; private set; }
    private Pos2D Pos
    {
      get { return new Pos2D(X, Y); }
    }

    public Turtle()
    {
    }

    public void Clear()
    {
      X = 0;
      Y = 0;
      Angle = 0;
      Velocity = 0;
      AngleVelocity = Symerix.Angle.ToRad(90);
    }

    public void SetOrigin()
    {
      X = 0;
      Y = 0;
    }

    public void SetX(double x)
    {
      X = x;
    }

    public void SetY(double y)
    {
      Y = y;
    }

    public void SetXY(double x, double y)
    {
      X = x;
      Y = y;
    }

    public void SetA(double a)
    {
      // C# % keeps the sign, so the heading stays within (−2π, 2π): 7 becomes about 0.717, and
      // −π/2 stays −π/2.
      Angle = a % (System.Math.PI * 2);
    }

    public void Move(double x, double y)
    {
      MoveX(x);
      MoveY(y);
    }

    public void MoveX(double x)
    {
      X += x;
    }

    public void MoveY(double y)
    {
      Y += y;
    }

    public void MoveV()
    {
      Pos2D mvv = new Pos2D(Velocity, 0).Rotate(Angle);
      X += mvv.X;
      Y += mvv.Y;
    }

    public void MoveV(double len)
    {
      Velocity = len;
      MoveV();
    }

    public void MoveH()
    {
      Pos2D mvh = new Pos2D(0, Velocity).Rotate(Angle);
      X += mvh.X;
      Y += mvh.Y;
    }

    public void MoveH(double len)
    {
      Velocity = len;
      MoveH();
    }
    public void MoveA()
    {
      Angle = (Angle + AngleVelocity) % (System.Math.PI * 2);
    }

    public void MoveA(double a)
    {
      AngleVelocity = a;
      MoveA();
    }
  }
}
