/*
 * Defines a scrolling-list row for one captured log, plus the log record type. The row shows
 * "编号index: message", coloured by log type: red for errors, yellow for warnings, white otherwise.
 * It highlights blue when its selectIndex matches the rendered log's index. Clicking the row
 * stores that index and passes the row to OnSelectHandler. LogCacheData holds the message, the
 * stack, the type, and an index that the model assigns after construction.
 */
using UnityEngine;
using UnityEngine.UI;
using Universal.MireTor;

namespace Universal.MireTor
{
    public class DeviceConsoleLogItem : DeviceConsoleDynamicItem
    {
        public Button itemButton;
        public Text itemInfoText;
        bool isSelect = false;
        public bool IsSelect
        {
            get
            { return isSelect; }
            set
            {
                isSelect = value;
                if (isSelect)
                {
                    itemButton.image.color = Color.blue;
                }
                else
                {
                    itemButton.image.color = new Color(55 / 255f, 55 / 255f, 55 / 255f, 1f);
                }

            }
        }
        /// <summary>
        /// -1 means no selection. It is compared with each log the row renders, so a reused row
        /// highlights only for the log it selected.
        /// </summary>
        public int selectIndex = -1;

        void Awake()
        {
            itemButton.onClick.AddListener(OnItemButtonClick);
        }


        protected override void OnRenderer()
        {
            base.OnRenderer();
            LogCacheData logData = GetData<LogCacheData>();

            itemInfoText.text = string.Format("编号{0}: {1}",logData.index, logData.condition);
            if (logData.logType == LogType.Error)
            {
                itemInfoText.color = Color.red;
            }
            else if (logData.logType == LogType.Warning)
            {
                itemInfoText.color = Color.yellow;
            }
            else
            {
                itemInfoText.color = Color.white;
            }

            if (logData.index != selectIndex)
            {
                IsSelect = false;
            }
            else
            {
                IsSelect = true;
            }
        }

        void OnItemButtonClick()
        {
            // The index is recorded before notifying, so the controller's handler sees an
            // up-to-date selection.
            selectIndex = GetData<LogCacheData>().index;
            OnSelectHandler(this);
        }
    }
    public class LogCacheData
    {
        public LogType logType;
        public string condition;
        public string stackTrace;
        /// <summary>
        /// Not set by the constructor; DeviceConsoleModel assigns it.
        /// </summary>
        public int index;

        public LogCacheData(string condition, string stackTrace,LogType logType)
        {
            this.logType = logType;
            this.condition = condition;
            this.stackTrace = stackTrace;
        }
    }

}
