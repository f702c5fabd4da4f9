using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;
using Npgsql;

namespace BLLCLS
{
    /// <summary>
    /// Naming this class System hides the framework System namespace for all code inside BLLCLS.
    /// Such code has to write global::System to reach it.
    /// </summary>
    public class System : IController
    {
        protected SystemAdapter objSystemAdapter = new SystemAdapter();
        /// <summary>
        /// Qualified with DALCLS.Entity because the bare name System here means this class.
        /// </summary>
        protected DALCLS.Entity.System objSystem = new DALCLS.Entity.System();
        public void CreateView_ListOrder()
        {
            objSystemAdapter.CreateView_ListOrder();
        }
        //funtion tao view bac si
        public void CreateView_ListBacSi()
        {
            objSystemAdapter.CreateView_ListBacSi();
        }
         //funtion tao view ICD
        public void CreateView_ListChanDoan()
        {
            objSystemAdapter.CreateView_ListChanDoan();
        }
        //funtion check have colunmn
        public bool CheckColumn(string tableName,string columnName)
        {
            // Table name comes first, then column. Both are plain strings, so reversing them
            // compiles.
            return objSystemAdapter.CheckColumn(tableName, columnName);
        }
        //funtion tao view cac phong cls
        public void CreateView_ListCLS()
        {
            objSystemAdapter.CreateView_ListCLS();
        }
        public void CreateView_ListDoiTuong()
        {
            objSystemAdapter.CreateView_ListDoiTuong();
        }
        public void CreateView_ListKhoa()
        {
            objSystemAdapter.CreateView_ListKhoa();
        }
        //funtion lay list dịch vu
        public void CreateView_ListLoaiXN()
        {
            objSystemAdapter.CreateView_ListLoaiXN();
        }
        //funtions tao list1,list2,...,list6
        //funtion tao bang view cua khoa huyet hoc (list1)
        public void CreateFuntion_List1()
        {
            objSystemAdapter.CreateFuntion_List1();
        }
        //function tao bang view sieu am
        public void CreateFuntion_List2()
        {
            objSystemAdapter.CreateFuntion_List2();
        }
        //funtion tao bang view sinh te bao hoc
        public void CreateFuntion_List3()
        {
            objSystemAdapter.CreateFuntion_List3();
        }
        //funtion tao bang view cho csoonj
        public void CreateFuntion_List4()
        {
            objSystemAdapter.CreateFuntion_List4();
        }
        //funtion tao bang view chan doan hinh anh
        public void CreateFuntion_List5()
        {
            objSystemAdapter.CreateFuntion_List5();
        }
        //funtion tao bang view phong kham
        public void CreateFuntion_List6()
        {
            objSystemAdapter.CreateFuntion_List6();
        }


        //funtions tao list order 
        //funtion view cua khoa huyet hoc (order1)
        public void CreateFuntion_ListOrder1()
        {
            objSystemAdapter.CreateFuntion_ListOrder1();
        }
        //function view sieu am
        public void CreateFuntion_ListOrder2()
        {
            objSystemAdapter.CreateFuntion_ListOrder2();
        }
        //funtion view sinh te bao hoc
        public void CreateFuntion_ListOrder3()
        {
            objSystemAdapter.CreateFuntion_ListOrder3();
        }

        #region IController Members

        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetData()
        {
            // Three GetData forms coexist. This one returns a table, GetData(string) returns a
            // DataRow, and GetData(string, int) returns an object the caller must cast.
            return objSystemAdapter.GetData();
        }
        public bool CheckThamSo(string tents)
        {
            return objSystemAdapter.CheckThamSo(tents);
        }
        public DataRow GetData(string name)
        {
            return objSystemAdapter.GetData(name);
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
        public DataTable GetLogo()
        {
            return objSystemAdapter.GetLogo();
        }
        /// <summary>
        /// get byte[] image
        /// </summary>
        /// <returns></returns>
        public byte[] GetLogoToByte()
        {
            return objSystemAdapter.GetLogoToByte();
        }
       /// <summary>
       /// lay gia tri theo connect
       /// </summary>
       /// <param name="tents"></param>
       /// <param name="connNew"></param>
       /// <returns></returns>
        public string GetSystem(string tents, NpgsqlConnection connNew)
        {
           // connNew is supplied by the caller and is neither opened nor closed here. Its lifetime
           // stays with the caller.
           return  objSystemAdapter.GetSystem(tents, connNew);
        }
        public void Add(string tents,string diengiai,string giatri,string loai,string module)
        {
            // Five strings are forwarded positionally: tents, diengiai, giatri, loai, module.
            objSystemAdapter.Insert(tents, diengiai, giatri,loai,module);
        }
        public void UpdateDienGiai(string tents, string diengiai)
        {
            objSystemAdapter.UpdateDienGiai(tents, diengiai);
        }
        public bool UpdateTenThamSo(string tentsCU,string tentsMOI)
        {
            // Old name first, new name second. The bool is the adapter's result.
            return objSystemAdapter.UpdateTenThamSo(tentsCU, tentsMOI);
        }
        public void Delete(string tents)
        {
            objSystemAdapter.Delete(tents);
        }
        public void UpdateLoai(string tents, string loai)
        {
            objSystemAdapter.UpdateLoai(tents, loai);
        }
        public void UpdateGiaTri(string tents, string giatri)
        {
            objSystemAdapter.UpdateGiaTri(tents, giatri);
        }
        /// <summary>
        /// Get cho de quy cac params
        /// </summary>
        /// <param name="name"></param>
        /// <param name="loai"></param>
        /// <returns></returns>
        public object GetData(string name, int loai)
        {
            return objSystemAdapter.GetData(name, loai);
        }
        /// <summary>
        /// FUNTION GET CURRENTDATETIME
        /// </summary>
        /// <returns></returns>
        public DateTime GetCurrentDateTime()
        {
            // The value comes from the adapter, not from the local DateTime clock.
            return objSystemAdapter.GetCurrentDateTime();
        }
        public DALCLS.Entity.System system
        {
            set { objSystem = value; }
            get { return objSystem; }
        }
    }
}
