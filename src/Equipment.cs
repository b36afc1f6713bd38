/*
 * Base for equipment types whose subclasses build their own property lists and clone themselves.
 * The shared ClonePropertys overload copies the common fields into a fresh subclass instance, then
 * has that copy rebuild its property lists.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class Equipment {
    public int id;
    public string title;
    public int level;
    public string description;
      
    public List<SpecialSkill> skills;
    public List<object> ListPropertyValue { get; protected set; }
    public List<KeyValuePair<List<float>, List<KeyValuePair<int, int>>>> ListLvUpInfo { get; protected set; }

    public abstract void InitListProperty();
    public abstract Equipment ClonePropertys();

    protected Equipment ClonePropertys(Equipment equipNew) {
        equipNew.level = level;
        equipNew.id = id;
        equipNew.title = title;
        equipNew.description = description;

        // This makes a new list holding the same skill objects. skills must not be null.
        equipNew.skills = skills.ConvertAll(c => c);

        // This runs on equipNew, not on the source object.
        equipNew.InitListProperty();

        return equipNew;
    }
}
