
/*
 * Holds one notice record as nine plain string properties, each backed by its own private field
 * with no checks or conversion. An instance is filled either all at once through the full
 * constructor or property by property after the parameterless one.
 */
namespace CardPlatClient.Model
{
    class NewsModel
    {
        private string _id;
        private string _title;
        private string _noticeType;
        private string _noticeContent;
        private string _author;
        /// <summary>
        /// Creation and update times are kept as the text supplied; nothing here parses or
        /// validates them.
        /// </summary>
        private string _createTime;
        private string _updateAuthor;
        private string _updteTime;
        private string _remark;

        public string Id { 
            get {
                return _id;
            }
            set {
                _id = value; } }
        public string Title { 
        
            get { 
                return _title; } 
        
            set {
                _title = value; } }
        public string NoticeType {
        
            get { 
                return _noticeType; } 
        
            set { 
                _noticeType = value; } }
        public string NoticeContent { 
        
            get {
                return _noticeContent; } 
        
            set {
                _noticeContent = value; } }
        public string Author { 
        
            get { 
                return _author; } 
        
            set {
                _author = value; } }
        public string CreateTime { 
        
            get {
                return _createTime; } 
        
            set {
                _createTime = value; } }
        public string UpdateAuthor { 
        
            get {
                return _updateAuthor; } 
        
            set {
                _updateAuthor = value; } }
        public string UpdteTime { 
        
            get { 
                return _updteTime; } 
        
            set { 
                _updteTime = value; } }
        public string Remark { 
        
            get {
                return _remark; } 
        
            set {
                _remark = value; } }

        /// <summary>
        /// Arguments map by position: type goes to NoticeType, content to NoticeContent and
        /// updatetime to UpdteTime; null arguments are stored as null.
        /// </summary>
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
        /// <summary>
        /// Only Title and NoticeContent start as empty strings, so they can be read without a null
        /// check; the other seven properties stay null until set.
        /// </summary>
        public NewsModel()
        {
            Title = "";
            NoticeContent = "";
        }
    }
}
