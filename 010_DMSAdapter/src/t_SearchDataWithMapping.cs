namespace DMSAdapter
{
    /// <summary>
    /// holds DmsField, DmsIndex and value for search
    /// </summary>
    public struct t_SearchDataWithMapping
    {
        public t_MetaDataWithMapping m_MetaDataWithMapping;
        public bool m_bIsDmsId;
        public bool m_bIsInactive;
        public string m_sOperator;       
    }
}
