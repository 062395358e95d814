/*
 * Carries one row of the settlement list report: the payee, payment terms, settlement period and
 * money totals. Enum-backed values are exposed as short codes. Their setters accept only values
 * defined in the enum and throw TormetoIntegratedException otherwise. Date values are exposed as
 * int and stored as IntDate. An invalid date does not throw but is replaced with IntDate.Empty.
 * The internal enum and IntDate properties are marked XmlIgnore, so serialization works only
 * through the public numeric forms.
 */
using System;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    [System.SerializableAttribute()]
    public class BESeisanIchiranHyo : BusinessEntityBase
    {
        public BESeisanIchiranHyo()
        {
            // A new instance, including one built by XmlSerializer, starts at version 1 until the
            // XML supplies another value.
            this.BEVersion = 1;
        }
        public int BEVersion { get; set; }
        public string Key1Code { get; set; }                    
        public string Key1Mei1 { get; set; }                    
        public string Key2Code { get; set; }                    
        public string Key2Mei1 { get; set; }                    
        [XmlIgnore]
        internal BES5200.DataKubunType DataKubunEnum { get; set; }
        public short DataKubun
        {
            get
            {
                // The code is the underlying value of BES5200.DataKubunType cast directly, so the
                // numbers follow that enum's declared values.
                return (Int16)this.DataKubunEnum;
            }
            set
            {
                // Any number not declared in the enum throws and leaves DataKubun unchanged.
                if (Enum.IsDefined(typeof(BES5200.DataKubunType), (int)value))
                {
                    this.DataKubunEnum = (BES5200.DataKubunType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "データ区分"));
                }
            }
        }                    
        public string ShiharaisakiCode { get; set; }            
        public string ShiharaisakiMei1 { get; set; }            
        public string ShiharaisakiMei2 { get; set; }            
        public short ShiharaiShimebi { get; set; }
        [XmlIgnore]
        internal PaymentType ShiharaiSyubetsuEnum { get; set; }
        public short ShiharaiSyubetsu
        {
            get
            {
                // The same direct cast is used for PaymentType, so the code always matches the
                // enum's underlying value.
                return (Int16)this.ShiharaiSyubetsuEnum;
            }
            set
            {
                if (Enum.IsDefined(typeof(PaymentType), (int)value))
                {
                    this.ShiharaiSyubetsuEnum = (PaymentType)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "支払種別"));
                }
            }
        }          
        [XmlIgnore]
        internal IntDate ShiharaiYoteibiIntDate { get; set; }
        public int ShiharaiYoteibi
        {
            get
            {
                // Returns the int form of the stored IntDate. After an invalid write, this is the
                // int form of IntDate.Empty, not the number that was written.
                return (int)this.ShiharaiYoteibiIntDate;
            }
            set
            {
                // Unlike the enum setters, an invalid date does not throw;
                // ValidateTool.ValidateIntDate decides, and failing values are silently stored as
                // IntDate.Empty.
                this.ShiharaiYoteibiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }      
        [XmlIgnore]
        internal PaymentMethod ShiharaiHohoEnum { get; set; }
        public short ShiharaiHoho
        {
            get
            {
                return (Int16)this.ShiharaiHohoEnum;
            }
            set
            {
                if (Enum.IsDefined(typeof(PaymentMethod), (int)value))
                {
                    this.ShiharaiHohoEnum = (PaymentMethod)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "支払方法"));
                }
            }
        }             
        [XmlIgnore]
        internal IntDate SeisanKikanKaishiIntDate { get; set; }
        public int SeisanKikanKaishi
        {
            get
            {
                return (int)this.SeisanKikanKaishiIntDate;
            }
            set
            {
                // The start of the settlement period follows the same rule: an invalid date
                // becomes IntDate.Empty without an error.
                this.SeisanKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }        
        [XmlIgnore]
        internal IntDate SeisanKikanSyuryoIntDate { get; set; }
        public int SeisanKikanSyuryo
        {
            get
            {
                return (int)this.SeisanKikanSyuryoIntDate;
            }
            set
            {
                // The end date is checked on its own, with no comparison to SeisanKikanKaishi, so
                // an end date earlier than the start date is stored as given.
                this.SeisanKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty;
            }
        }        
        /// <summary>
        /// The amounts are plain decimals and are stored exactly as given, with no range or sign
        /// check.
        /// </summary>
        public decimal ZengetsuZandaka { get; set; }            
        public decimal KikanShiharaigaku { get; set; }          
        public decimal ShiharaiChoseigaku { get; set; }         
        public decimal ZeikomiShiredaka { get; set; }           
        public decimal SotoZeigaku { get; set; }                
        public decimal UchiZeigaku { get; set; }                
        public decimal Hosei { get; set; }                      
        public decimal ZandakaChosei { get; set; }              
        /// <summary>
        /// DenpyoMaisu is a decimal like the amounts and is also stored without any check.
        /// </summary>
        public decimal DenpyoMaisu { get; set; }                
        [XmlIgnore]                                             
        internal OnOffType InsatsuFlagEnum { get; set; }        
        public short InsatsuFlag
        {                                                       
            get                                                 
            {                                                   
                 return (Int16)this.InsatsuFlagEnum;            
            }                                                   
            set                                                 
            {                                                   
                // The accepted codes are exactly the underlying values declared in OnOffType; any
                // other number throws and leaves the flag unchanged.
                if (Enum.IsDefined(typeof(OnOffType), (int)value))
                {                                               
                    this.InsatsuFlagEnum = (OnOffType)value;    
                }                                               
                else                                            
                {                                               
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "支払明細書印刷フラグ"));
                }                                               
            }                                                   
        }                                                       
    }
}
