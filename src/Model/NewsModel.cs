using System.Runtime.CompilerServices;

namespace CardPlatClient.Model
{
    /// <summary>
    /// Notice record. Every field, including both timestamps, is kept as an unparsed string.
    /// </summary>
    class NewsModel
    {
        private string _id;
        private string _title;
        private string _noticeType;
        private string _noticeContent;
        private string _author;
        private string _createTime;
        private string _updateAuthor;
        private string _updteTime;
        private string _remark;

        public string Id { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)] set {
                _id = value; } }
        public string Title { 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                return _title; } 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                _title = value; } }
        public string NoticeType {
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                return _noticeType; } 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { 
                _noticeType = value; } }
        public string NoticeContent { 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _noticeContent; } 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                _noticeContent = value; } }
        public string Author { 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                return _author; } 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                _author = value; } }
        public string CreateTime { 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _createTime; } 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                _createTime = value; } }
        public string UpdateAuthor { 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _updateAuthor; } 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                _updateAuthor = value; } }
        public string UpdteTime { 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { 
                return _updteTime; } 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { 
                _updteTime = value; } }
        public string Remark { 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return _remark; } 
        
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                _remark = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NewsModel(string id,string title, string type,string content,string author,string createtime,string updateauthor,string updatetime,string remark) {
            Id = id;
            Title = title;
            NoticeType = type;
            NoticeContent = content;
            Author = author;
            CreateTime = createtime;
            UpdateAuthor = updateauthor;
            UpdteTime = updatetime;
            Remark = remark;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NewsModel()
        {
            // Only Title and NoticeContent start as empty strings. Every other property stays null
            // until it is set.
            Title = "";
            NoticeContent = "";
        }
    }
}
