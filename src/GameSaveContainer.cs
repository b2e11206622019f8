using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

namespace Base
{
    public abstract class GameSaveContainer<TElement, TEnum> : IGameSaveContainer
        where TEnum : Enum
    {
        private struct SerializationWrapper
        {
            public List<TElement> data;
        }

        /// <summary>
        /// Stages advance in the order Enum.GetValues returns, which is sorted by the underlying
        /// value.
        /// </summary>
        private TEnum[] enumValues;
        protected TEnum Stage { get; private set; }

        protected GameSaveWorker Worker { get; private set; }

        public List<TElement> Elements { get; private set; } = new List<TElement>();

        public GameSaveContainer()
        {
            enumValues = Enum.GetValues(typeof(TEnum)) as TEnum[];
        }

        public void AssignWorkerParent(GameSaveWorker worker)
        {
            Worker = worker;
        }

        /// <summary>
        /// Returns serialized raw data of currently saved elements.
        /// </summary>
        public string GetRawData()
        {
            SerializationWrapper wrapper;
            wrapper.data = Elements;

            return JsonUtility.ToJson(wrapper);
        }

        /// <summary>
        /// Sets <see cref="Elements"/> as deserialized from given raw <paramref name="data"/> and resets <see cref="Stage"/> to first one.
        /// </summary>
        public virtual void SetRawData(string data)
        {
            // This replaces the Elements list rather than filling it, so references to the old
            // list go stale.
            SerializationWrapper wrapper = (SerializationWrapper)JsonUtility.FromJson(data, typeof(SerializationWrapper));

            Elements = wrapper.data;

            Stage = enumValues[stageID = 0];
        }

        private int stageID = 0;
        /// <summary>
        /// Progresses <see cref="Stage"/> to next one from enum.
        /// </summary>
        protected void ProgressStage()
        {
            // Advancing past the last enum value throws IndexOutOfRangeException.
            Stage = enumValues[++stageID];
        }

        public abstract void GatherData();
        public abstract IEnumerator SetData();
    }
}
