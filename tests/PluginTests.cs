/*
 * Tests the plugin against the stubbed game: one test pins the requirement for a fractional level,
 * the other sets up the dialog for two skills and compares each row's level and XP text.
 */
using SkillXPDisplay;
using UnityEngine;
using Xunit;

public class PluginTests {
    [Fact]
    public void NextLevelRequirementCountsTheWholeLevel() {
        // The third argument compares to three decimal places.
        Assert.Equal(3.098f, Plugin.GetNextLevelRequirement(2.9f), 3);
    }

    [Fact]
    public void SkillsDialogShowsLevelAndXP() {
        new GameObject().AddComponent<Plugin>();
        Player player = new Player();
        player.GetSkills().GetSkillList().AddRange(new[] {
            new Skills.Skill { m_level = 15.5f, m_accumulator = 3.25f }, new Skills.Skill { m_level = 100f } });
        SkillsDialog dialog = new GameObject().AddComponent<SkillsDialog>();
        dialog.Setup(player);
        string Text(GameObject element, string name) => element.transform.Find(name).GetComponent<TMPro.TMP_Text>().text;
        // Level 15.5 shows as 15, and 3.25 is rounded to 3.3 against 32.5; level 100 shows MAX.
        Assert.Equal(new[] { "15 <color=#FFAA00>3.3 / 32.5</color>", "100 <color=#FFAA00>MAX</color>" },
            dialog.m_elements.ConvertAll(element => Text(element, "leveltext") + " " + Text(element, "xptext")));
    }
}
