using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using ralretix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The data tables (src/Resources/xml) as DataMgr.Init loads them at start-up, in each language
    /// the settings offer (zh-CN the plain tables, the others xml/&lt;name&gt;_&lt;code&gt;).
    /// </summary>
    public class DataTablesTests : MenusWorld
    {
        /// <summary>The languages the settings offer (zh-CN, en, ja).</summary>
        public static IEnumerable<object[]> Languages => UI_SettingDetail.listLang.Select(code => new object[] { code });

        [Theory]
        [MemberData(nameof(Languages))]
        public void Init_LoadsEveryTable_AndStartsAFreshSave(string language)
        {
            I2.Loc.LocalizationManager.CurrentLanguageCode = language;
            StartGame();
            PlayerLoop.Frames(3);
            Assert.Empty(Exceptions());

            // HeroProperty: a fresh save starts at level 8, which needs the 8th exp entry.
            var hero = DataMgr.Instance.HeroProperty;
            Assert.Equal(8, hero.level);
            Assert.Equal(HeroProperty.listExp[7], hero.experience2Next);
            Assert.True(hero.lifeMax > 0);
            Assert.Equal(hero.lifeMax, hero.life);
            Assert.Equal(1, hero.StageReached);

            // weaponSkill: four weapon kinds at least (achievements 30003-30006 count them).
            Assert.True(WeaponSkill.ListAll.Count >= 4);
            Assert.True(WeaponSkill.HasLearned(10001));
            Assert.Equal(WeaponSkill.ListAll.Count, WeaponMastery.dicWeaponMastery.Count);

            // runeSkill: the two default runes are learned, 10028 (carry-over money) and 10037 exist.
            Assert.Equal(1, RuneSkill.GetSkillLv(10005));
            Assert.Equal(1, RuneSkill.GetSkillLv(10011));
            Assert.Equal(0, RuneSkill.GetSkillLv(10028));
            Assert.Equal(0, RuneSkill.GetSkillLv(10037));

            // item: money 10001, and a rune book (rune id + 80000) for each rune.
            Assert.NotNull(Item.GetItemById(10001));
            foreach (var rune in RuneSkill.ListAll)
            {
                Assert.NotNull(Item.listAll.Find(i => i.id == Item.ItemIdByRuneSkill(rune)));
            }

            // equipment: every slot kind, and the ids the code names.
            foreach (int id in new[] { 30001, 60012, 60001, 50008, 40008, 20008, 30008, 60006, 60005, 60008 })
            {
                Assert.Contains(Equipment.listAll, e => e.id == id);
            }
            for (int slotDigit = 1; slotDigit <= 6; slotDigit++)
            {
                Assert.Contains(Equipment.listAll, e => e.id / 10000 == slotDigit);
            }

            // achievement: reachMax -1 is taken from the skill tables.
            var all = Achievement.ListAll.SelectMany(l => l).ToList();
            Assert.Equal(RuneSkill.ListAll.Count, all.Single(a => a.id == 30002).reachMax);
            Assert.Equal(WeaponSkill.ListAll[3].Count, all.Single(a => a.id == 30006).reachMax);

            // UnitIntro, Dialog, SpecialReward.
            Assert.NotEmpty(UnitIntro.ListAll);
            Assert.True(DialogForMirovio.CountById(1) > 0);
            Assert.NotNull(SpecialReward.DicReward);
        }

        /// <summary>Every MsgTips.Dic["key"] the scripts read is in the MsgTips table.</summary>
        [Theory]
        [MemberData(nameof(Languages))]
        public void MsgTips_HoldsEveryKeyTheScriptsRead(string language)
        {
            I2.Loc.LocalizationManager.CurrentLanguageCode = language;
            StartGame();

            var keys = new SortedSet<string>();
            var pattern = new Regex(@"MsgTips\.Dic\s*\[\s*""([^""]+)""\s*\]");
            foreach (var file in Directory.EnumerateFiles(SourceFolder(), "*.cs", SearchOption.AllDirectories))
            {
                foreach (Match m in pattern.Matches(File.ReadAllText(file)))
                {
                    keys.Add(m.Groups[1].Value);
                }
            }
            Assert.True(keys.Count > 40);
            Assert.Equal(new string[0], keys.Where(k => !MsgTips.Dic.ContainsKey(k)).ToArray());
        }

        static string SourceFolder([CallerFilePath] string here = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", "..", "src"));
        }
    }
}
