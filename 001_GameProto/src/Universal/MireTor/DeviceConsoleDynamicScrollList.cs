/*
 * Shows a list of data entries as rows copied from a hidden template, and reuses rows between
 * refreshes. InitRendererList stores the select handler and hides the template. SetDataProvider or
 * RefreshDataProvider then grows the pool to the entry count, shows and fills the first rows, and
 * hides the rest. Rows are never destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Universal.MireTor
{
    /// <summary>
    /// Scroll list of the device console: one row renderer (a copy of itemRenderer under content) for
    /// each entry of the data list it is given, redrawn on RefreshDataProvider.
    /// </summary>
    public class DeviceConsoleDynamicScrollList : MonoBehaviour
    {
        public DeviceConsoleDynamicItem itemRenderer;
        public RectTransform content;

        private IList dataProvider;
        private Action<DeviceConsoleDynamicItem> selectHandler;
        private List<DeviceConsoleDynamicItem> rendererList = new List<DeviceConsoleDynamicItem>();

        public void InitRendererList(Action<DeviceConsoleDynamicItem> selectHandler)
        {
            // Rows receive whatever handler is stored when they are refreshed, so set it before
            // the first SetDataProvider.
            this.selectHandler = selectHandler;
            itemRenderer.gameObject.SetActive(false);
        }

        public void SetDataProvider(IList dataProvider)
        {
            // The list is kept by reference, so call RefreshDataProvider after its contents
            // change.
            this.dataProvider = dataProvider;
            RefreshDataProvider();
        }

        public IList GetDataProvider()
        {
            return dataProvider;
        }

        public void RefreshDataProvider()
        {
            int count = dataProvider == null ? 0 : dataProvider.Count;
            while (rendererList.Count < count)
            {
                DeviceConsoleDynamicItem item = Instantiate(itemRenderer, content, false);
                rendererList.Add(item);
            }
            // With five rows and three entries, rows 0 to 2 are shown and filled, while rows 3 and
            // 4 are hidden but kept for later.
            for (int i = 0; i < rendererList.Count; i++)
            {
                rendererList[i].gameObject.SetActive(i < count);
                if (i < count)
                {
                    rendererList[i].SetData(dataProvider[i], selectHandler);
                }
            }
        }
    }
}
