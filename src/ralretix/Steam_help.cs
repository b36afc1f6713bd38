using Facepunch.Steamworks;

namespace ralretix
{
    /// <summary>
    /// Achievements on Steam: the game's achievement id is the Steam achievement name. Without a
    /// Steam client nothing is unlocked and nothing counts as earned.
    /// </summary>
    public class Steam_help : IAchieve
    {
        static Steam_help instance;
        public static Steam_help Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Steam_help();
                }
                return instance;
            }
        }

        public void TriggerAchieve(int id)
        {
            if (Client.Instance == null)
            {
                return;
            }
            Client.Instance.Achievements.Trigger(id.ToString());
        }

        public bool HasEarned(int id)
        {
            if (Client.Instance == null)
            {
                return false;
            }
            var achievement = Client.Instance.Achievements.Find(id.ToString());
            return achievement != null && achievement.State;
        }
    }
}
