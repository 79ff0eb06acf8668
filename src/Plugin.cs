/*
 * Adds numeric skill XP to the game's skills dialog by patching SkillsDialog.Setup with a Harmony
 * postfix. After Setup runs, the postfix reads the dialog's private row list by reflection and
 * pairs each row with the player's skill at the same index. Each row's level text is set to the
 * whole level and centred, and a smaller text beside it shows accumulated XP over the amount
 * needed for the next level, or MAX from level 100.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BepInEx;
using HarmonyLib;
using TMPro;
using UnityEngine;

namespace SkillXPDisplay {
    [BepInPlugin("com.custom.skillxpdisplay", "Skill XP Display", "1.0.0")]
    public class Plugin : BaseUnityPlugin {
        private void Awake() {
            Logger.LogInfo("Skill XP Display: numeric XP values in skills dialog");
            // PatchAll applies every Harmony-attributed class in this assembly, including the
            // Setup postfix below.
            new Harmony("com.custom.skillxpdisplay").PatchAll();
        }

        // floor(level+1)^1.5 * 0.5 + 0.5
        public static float GetNextLevelRequirement(float level) {
            float n = Mathf.Floor(level + 1f);
            return Mathf.Pow(n, 1.5f) * 0.5f + 0.5f;
        }
    }

    [HarmonyPatch(typeof(SkillsDialog), "Setup")]
    internal static class PatchSkillsDialogSetup {
        private static FieldInfo f_elements = AccessTools.Field(typeof(SkillsDialog), "m_elements");

        /// <summary>
        /// Looks for a direct child named "xptext" first, so calling Setup again reuses the
        /// existing label instead of adding another clone.
        /// </summary>
        private static TMP_Text FindOrCreateXPText(Transform parent, TMP_Text source) {
            Transform existing = parent.Find("xptext");
            if (existing != null)
                return existing.GetComponent<TMP_Text>();

            GameObject go = UnityEngine.Object.Instantiate(source.gameObject, parent);
            go.name = "xptext";
            TMP_Text t = go.GetComponent<TMP_Text>();

            t.alignment = TextAlignmentOptions.MidlineRight;
            t.fontSize = source.fontSize * 0.7f;
            t.overflowMode = TextOverflowModes.Overflow;
            t.enableWordWrapping = false;

            RectTransform rt = go.transform as RectTransform;
            // Anchored to the row's right edge at full height: 200 units wide, 8 units in from the
            // right.
            rt.anchorMin = new Vector2(1f, 0f);
            rt.anchorMax = new Vector2(1f, 1f);
            rt.pivot = new Vector2(1f, 0.5f);
            rt.sizeDelta = new Vector2(200f, 0f);
            rt.anchoredPosition = new Vector2(-8f, 0f);

            return t;
        }

        private static void Postfix(SkillsDialog __instance, Player player) {
            List<Skills.Skill> skillList = player.GetSkills().GetSkillList();
            List<GameObject> elements = (List<GameObject>)f_elements.GetValue(__instance);
            if (skillList == null || elements == null) return;

            int count = skillList.Count;
            // Clamps to the shorter list so indexing elements cannot go out of range.
            if (count > elements.Count) count = elements.Count;

            for (int i = 0; i < count; i++) {
                Skills.Skill skill = skillList[i];
                GameObject gameObject = elements[i];
                if (gameObject == null || !gameObject.activeSelf) continue;

                Transform parent = gameObject.transform;

                Transform levelTf = Utils.FindChild(parent, "leveltext");
                if (levelTf == null) continue;

                TMP_Text levelText = levelTf.GetComponent<TMP_Text>();
                if (levelText == null) continue;

                // The cast truncates, so 12.9 displays as "12".
                int level = (int)skill.m_level;
                levelText.text = level.ToString();
                levelText.alignment = TextAlignmentOptions.Center;

                TMP_Text xpText = FindOrCreateXPText(parent, levelText);
                float xp = skill.m_accumulator;
                float xpNeeded = Plugin.GetNextLevelRequirement(skill.m_level);

                if (skill.m_level >= 100f) {
                    xpText.text = "<color=#FFAA00>MAX</color>";
                } else {
                    // "0.#" keeps at most one decimal: 3.0 shows as "3" and 4.46 as "4.5".
                    string xpStr = xp.ToString("0.#");
                    string neededStr = xpNeeded.ToString("0.#");
                    xpText.text = $"<color=#FFAA00>{xpStr} / {neededStr}</color>";
                }
            }
        }
    }
}
