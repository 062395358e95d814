// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    public enum ApprovalType
    {
        UnApproved = 0,
        /// <summary>承認済（伝票承認で付きます）</summary>
        Approved = 1,
    }
}
