/*
 * Command-line driver: each level:accumulator argument becomes a skill, the stubbed skills dialog
 * is set up after the plugin is added, and each row's level and XP text is printed.
 */
#:project src/SkillXPDisplay.csproj
#:property PublishAot=false
using SkillXPDisplay;
using UnityEngine;

new GameObject().AddComponent<Plugin>();
Player player = new Player();
foreach (string arg in args) {
    // An argument without a colon throws at skill[1]; a non-numeric part makes float.Parse throw.
    float[] skill = Array.ConvertAll(arg.Split(':'), float.Parse);
    player.GetSkills().GetSkillList().Add(new Skills.Skill { m_level = skill[0], m_accumulator = skill[1] });
}
SkillsDialog dialog = new GameObject().AddComponent<SkillsDialog>();
dialog.Setup(player);
string Text(GameObject element, string name) => element.transform.Find(name).GetComponent<TMPro.TMP_Text>().text;
foreach (GameObject element in dialog.m_elements)
    Console.WriteLine(Text(element, "leveltext") + " " + Text(element, "xptext"));
