using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Abduction;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

/// <summary>Flying a level as a player does: the UFO steered with the arrow keys, the beam on Space.</summary>
partial class GamePlay
{
    public UFO Ufo => Field<UFO>("currentUFO");

    public Events Objectives => Field<Events>("currentEvents");

    public Enemies Enemies => Field<Enemies>("currentEnemies");

    public Level Level => Field<Level>("currentLevel");

    /// <summary>Whether a lifted block has risen to the UFO.</summary>
    public bool Lifted(Block block) => block.IsCaptured && block.Position.Y < Ufo.Position.Y + Ufo.Height + 60;

    /// <summary>
    /// Plays a step again and again until the current objective is met. The game moves on to the next objective a second
    /// after, and shows its box, so the step is handed the objective's own check to stop on.
    /// </summary>
    public void PlayUntilMet(Action<Func<bool>> step)
    {
        // The objective is taken once, so the loop ends when this one is met, not a later one.
        Event objective = Objectives[Objectives.CurrentEvent];
        while (!objective.EventComplete)
            step(() => objective.EventComplete);
    }

    public Event.EventType Objective => Objectives[Objectives.CurrentEvent].CurrentEvent;

    /// <summary>Waits until the current objective is the given one, and dismisses its box.</summary>
    public void NextObjective(Event.EventType objective)
    {
        WaitFor(() => Objective == objective, 20, objective.ToString());
        CloseObjectiveBox();
    }

    /// <summary>
    /// Marks each objective left in the level as met, as the game's own check would, and dismisses each next box,
    /// until the given objective is the current one, or else until the level's last objective is done and X may fly off
    /// (level 1's objectives, and the first of each later level, are met in play in their own tests).
    /// </summary>
    public void MeetObjectives(Event.EventType? until = null)
    {
        // With no objective given, the loop runs until all of the level's objectives are complete.
        Func<bool> reached = until == null ? () => Objectives.EventsComplete : () => Objective == until;
        var clock = Stopwatch.StartNew();
        // The loop also continues while a box is up, so it always returns with no box open.
        while (!reached() || Objectives.DisplayMessageBox)
        {
            if (Objectives.DisplayMessageBox)
                CloseObjectiveBox();
            else
                Objectives[Objectives.CurrentEvent].EventComplete = true;
            Frames();
            Assert.True(clock.Elapsed.TotalSeconds < 60, $"The level did not end; its objective is {Objective}");
        }
    }

    /// <summary>Lets go of the beam and waits for the block it held to land or break.</summary>
    public void Drop(Block block)
    {
        Hold(Keys.Space, false);
        // A block that has landed has no vertical speed. A destroyed one may never land, so it
        // counts too.
        WaitFor(() => !block.IsCaptured && (block.Speed.Y == 0 || block.CurrentStatus == Block.BlockStatus.Destroyed), 10, "the block to land");
    }

    /// <summary>
    /// Steers the UFO's centre to (x, y) with the arrow keys, or as near as the level's borders let it come;
    /// stops when an objective's box comes up, as the box holds the UFO still.
    /// </summary>
    public void FlyTo(float x, float y, float near = 25)
    {
        // Min/MaxXPosition bound the UFO's top-left corner, and half the width turns them into
        // bounds for its centre. With MinXPosition 0 and a width of 200, the centre goes no lower
        // than 100.
        x = Math.Clamp(x, Ufo.MinXPosition + Ufo.Width / 2f, Ufo.MaxXPosition + Ufo.Width / 2f);
        y = Math.Clamp(y, Ufo.MinYPosition + Ufo.Height / 2f, Ufo.MaxYPosition + Ufo.Height / 2f);
        var clock = Stopwatch.StartNew();
        Keys[] held = Array.Empty<Keys>();
        while (!Objectives.DisplayMessageBox)
        {
            Vector2 centre = Ufo.Position + new Vector2(Ufo.Width / 2f, Ufo.Height / 2f);
            Vector2 speed = Ufo.Speed;
            // aim where the UFO's drift would stop it (it slows down at 3400 px/s²)
            float dx = x - (centre.X + speed.X * Math.Abs(speed.X) / 6800), dy = y - (centre.Y + speed.Y * Math.Abs(speed.Y) / 6800);
            Keys[] wanted = new[]
            {
                dx > near ? Keys.Right : dx < -near ? Keys.Left : Keys.None,
                dy > near ? Keys.Down : dy < -near ? Keys.Up : Keys.None,
            }.Where(k => k != Keys.None).ToArray();
            // Only keys whose state changes are sent, so held keys are not pressed again.
            foreach (Keys key in held.Except(wanted)) Hold(key, false);
            foreach (Keys key in wanted.Except(held)) Hold(key, true);
            held = wanted;
            // Stopping only when the UFO is both near and slower than 150 px/s keeps it from
            // overshooting the point after the keys are let go.
            if (Math.Abs(x - centre.X) <= near && Math.Abs(y - centre.Y) <= near && speed.Length() < 150)
                break;
            Assert.True(clock.Elapsed.TotalSeconds < 40, $"The UFO did not reach ({x}, {y}); it is at {centre}, {Ufo.CurrentStatus}");
            Thread.Sleep(15);
        }
        // Every key is let go on either way out, including when a box comes up.
        foreach (Keys key in held) Hold(key, false);
        Frames(2);
    }

    /// <summary>Hovers over a point of the ground and holds the beam until `done`; lets go unless asked to keep it on.</summary>
    public void Beam(Func<Vector2> target, Func<bool> done, bool keep = false, float height = 420, double seconds = 20)
    {
        var clock = Stopwatch.StartNew();
        while (!done())
        {
            Vector2 at = target();
            if (Math.Abs(at.X - (Ufo.Position.X + Ufo.Width / 2f)) > 100)
                Hold(Keys.Space, false); // what the beam holds would slow the UFO down
            // Screen Y grows downward, so this hovers `height` px above the target.
            FlyTo(at.X, at.Y - height, 20);
            Hold(Keys.Space, true);
            Thread.Sleep(300);
            Assert.True(clock.Elapsed.TotalSeconds < seconds, $"The beam did not get it; the UFO is at {Ufo.Position}, {Ufo.CurrentStatus}, beam {Ufo.TractorBeamHeight}");
        }
        // With keep set, Space stays held after returning.
        Hold(Keys.Space, keep);
        Frames();
    }
}
