/*
 * Keeps registered player agents in one shared list in registration order and lets other code
 * count them, fetch one by index with or without a cast, or find the first agent of a given type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

namespace Base
{
    public class PlayersManager : Singleton<PlayersManager>
    {
        List<PlayerAgentBase> _players = null;
        public static int PlayersCount
        {
            get
            {
                if (Instance._players == null)
                    return 0;
                return Instance._players.Count;
            }
        }

        public PlayersManager()
        {
            _players = new List<PlayerAgentBase>();
        }
        public static void AddPlayer(PlayerAgentBase player)
        {
            // No duplicate check is made, so adding the same agent twice counts it twice.
            Instance._players.Add(player);
        }
        public static void FlushPlayers()
        {
            Instance._players.Clear();
        }
        public static PlayerAgentBase GetPlayerAgent(int index)
        {
            // Indexes outside 0 to Count - 1 throw instead of returning null.
            if(index >= Instance._players.Count || index < 0)
                throw new ArgumentOutOfRangeException("Wrong player id request");

            return Instance._players[index];
        }
        public static T GetPlayerAgent<T>(int index) where T : PlayerAgentBase
        {
            // Gives null when the agent at that index is not a T, while a bad index still throws.
            return GetPlayerAgent(index) as T;
        }
        public static T FindPlayerAgent<T>() where T : PlayerAgentBase
        {
            for (int i = 0; i < Instance._players.Count; i++)
            {
                if (Instance._players[i] is T)
                    return Instance._players[i] as T;
            }

            return null;
        }
    }
}
