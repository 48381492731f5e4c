/*
 * A plain carrier for MasterCustom's values, without its SyncPending and ITimeModified fields. The
 * constructor sets every string to empty, IsViewVisible to false and the numbers to zero.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using BelraTro.Helpers;

namespace BelraTro.Models
{
    public class MasterCustomServer
    {
        public string ID { get; set; }
        
        public string ViewName { get; set; }
        
        public bool IsViewVisible { get; set; }
        
        public string ViewText { get; set; }
        
        public string AppType { get; set; }

        public Int32 MenuOrder { get; set; }
        
        public string TimeModified { get; set; }
        
        public int IsDeleted { get; set; }
        
        public MasterCustomServer()
        {
            ID = string.Empty;
            ViewName = string.Empty;
            IsViewVisible = false;
            ViewText = string.Empty;
            AppType = string.Empty;
            MenuOrder = 0;
            TimeModified = string.Empty;
            IsDeleted = 0;
        }
    }
}
