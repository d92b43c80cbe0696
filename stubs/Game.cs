// Stand-in for the game: only what SynoNia calls, and a Main doing the game's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using RimWorld;
using Verse;

/// <summary>
/// Main loads StatDefs from Defs XML, runs SynoNia's startup constructors, then prints a pawn's
/// psyfocus after an offset, using both arguments.
/// </summary>
static class Game
{
    static void Main(string[] args)
    {
        foreach (var file in Directory.GetFiles("Defs"))
            foreach (var def in XDocument.Load(file).Descendants("StatDef"))
                DefDatabase<StatDef>.defs[(string)def.Element("defName")] = new StatDef();
        foreach (var type in Assembly.LoadFrom("Assemblies/SynoNia.dll").GetTypes())
            if (type.IsDefined(typeof(StaticConstructorOnStartupAttribute)))
                RuntimeHelpers.RunClassConstructor(type.TypeHandle);
        var pawn = new Pawn();
        pawn.stats[DefDatabase<StatDef>.GetNamed("Minero_PsyfocusCostFactor", true)] = float.Parse(args[0]);
        var tracker = new Pawn_PsychicEntropyTracker(pawn);
        tracker.OffsetPsyfocusDirectly(float.Parse(args[1]));
        Console.WriteLine(tracker.psyfocus);
    }
}

namespace Verse
{
    public class StaticConstructorOnStartupAttribute : Attribute { }

    public static class DefDatabase<T>
    {
        public static Dictionary<string, T> defs = new Dictionary<string, T>();
        public static T GetNamed(string defName, bool errorOnFail) => defs[defName];
    }

    public class Pawn
    {
        public Dictionary<StatDef, float> stats = new Dictionary<StatDef, float>();
    }
}

namespace RimWorld
{
    public class StatDef { }

    public static class StatExtension
    {
        public static float GetStatValue(this Pawn pawn, StatDef stat, bool applyPostProcess) => pawn.stats[stat];
    }

    public class Pawn_PsychicEntropyTracker
    {
        private Pawn pawn;
        public float psyfocus = 0.5f;
        public Pawn_PsychicEntropyTracker(Pawn pawn) { this.pawn = pawn; }

        /// <summary>
        /// Unlike RimWorld, which clamps psyfocus to 0–1, this stub adds the offset unclamped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OffsetPsyfocusDirectly(float offset) { psyfocus += offset; }
    }
}
