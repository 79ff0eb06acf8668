// Stand-in for Valheim: only the game's classes that SkillXPDisplay reads.
using System.Collections.Generic;
using UnityEngine;

public class Skills {
    public class Skill { public float m_level, m_accumulator; }

    private List<Skill> m_skills = new List<Skill>();
    public List<Skill> GetSkillList() => m_skills;
}

public class Player {
    private Skills m_skills = new Skills();
    public Skills GetSkills() => m_skills;
}

public static class Utils {
    public static Transform FindChild(Transform parent, string name) {
        Transform found = parent.Find(name);
        foreach (Transform child in parent.children)
            found = found ?? FindChild(child, name);
        return found;
    }
}

public class SkillsDialog : MonoBehaviour {
    public List<GameObject> m_elements;

    /// <summary>
    /// Gives each element only a leveltext child holding the raw level, whereas Valheim's dialog
    /// builds its rows from a prefab.
    /// </summary>
    public void Setup(Player player) {
        m_elements = new List<GameObject>();
        foreach (Skills.Skill skill in player.GetSkills().GetSkillList()) {
            GameObject element = new GameObject();
            GameObject levelText = new GameObject { name = "leveltext" };
            levelText.AddComponent<TMPro.TMP_Text>().text = skill.m_level.ToString();
            element.transform.children.Add(levelText.transform);
            m_elements.Add(element);
        }
    }
}
