using System;
using UnityEngine;

namespace Universal.MireTor
{
    /// <summary>
    /// One row renderer of DeviceConsoleDynamicScrollList: the list hands it a data entry and asks it
    /// to draw; a row tells the list when it is chosen.
    /// </summary>
    public class DeviceConsoleDynamicItem : MonoBehaviour
    {
        private object data;
        private Action<DeviceConsoleDynamicItem> selectHandler;

        public void SetData(object data, Action<DeviceConsoleDynamicItem> selectHandler)
        {
            this.data = data;
            this.selectHandler = selectHandler;
            OnRenderer();
        }

        public T GetData<T>()
        {
            return (T)data;
        }

        protected virtual void OnRenderer()
        {
        }

        protected void OnSelectHandler(DeviceConsoleDynamicItem item)
        {
            if (selectHandler != null)
            {
                selectHandler(item);
            }
        }
    }
}
