// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.BusinessEntity
{
    [Serializable]
    public class BEAreaUserCondition : BusinessEntityBase
    {
        public enum OrderByType
        {
            ID,
        }

        public int Id { get; set; }
        public OrderByType OrderBy { get; set; }
    }
}
