/*
 * Harmony patches applied at mod startup scale negative psyfocus offsets by the pawn's cost factor
 * stat when that factor is below one, leaving positive offsets unchanged.
 */
using HarmonyLib;
using RimWorld;
using Verse;

namespace SynoNia
{
    // 讓 mod 載入時開始 patch
    [StaticConstructorOnStartup]
    public static class HarmonyInit
    {
        static HarmonyInit()
        {
            // PatchAll applies the HarmonyPatch classes in this assembly, so the prefix below is
            // active once this static constructor runs.
            new Harmony("yourname.synoNia").PatchAll();
        }
    }

    // 精神聚焦「消耗」正向計算：直接改寫第一個參數 offset
    [HarmonyPatch(typeof(Pawn_PsychicEntropyTracker), nameof(Pawn_PsychicEntropyTracker.OffsetPsyfocusDirectly))]
    public static class Patch_OffsetPsyfocusDirectly
    {
        // 這是檢查係數 Stat
        private static StatDef _factorStat;

        // 只在負數（消耗）時套用係數；正數（回復）不動
        public static void Prefix(ref float offset, Pawn_PsychicEntropyTracker __instance)
        {
            if (offset >= 0f) return;  // 只處理消耗

            // 拿到 Pawn：用反射讀 private 欄位 pawn（Pawn_PsychicEntropyTracker 的成員）
            var pawn = AccessTools.Field(typeof(Pawn_PsychicEntropyTracker), "pawn")
                                  .GetValue(__instance) as Pawn;
            if (pawn == null) return;

            // The stat def is looked up by name on first use and cached for later calls.
            if (_factorStat == null)
                _factorStat = DefDatabase<StatDef>.GetNamed("Minero_PsyfocusCostFactor", true);

            // 讀係數
            float factor = pawn.GetStatValue(_factorStat, true);
            // For example, an offset of -0.2 with factor 0.5 becomes -0.1.
            if (factor >= 1f) return;           // 係數不小於 1 → 不變

            // 消耗量縮放（不影響回復）：最直觀、對其他功能影響最小
            offset = offset * factor;
        }
    }
}
