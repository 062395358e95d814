namespace TORMETO.ApplicationIntegration.Customize
{
    /// <summary>
    /// Encodes Sql keywords.
    /// </summary>
    public enum SqlKeywordType
    {
        /// <summary>
        /// Default value of the enum. It is used when a token is not a recognised keyword.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Denotes 'select'.
        /// </summary>
        Select = 1,
        /// <summary>
        /// Denotes 'into'.
        /// </summary>
        Into = 2,
        /// <summary>
        /// Denotes 'from'.
        /// </summary>
        From = 3,
        /// <summary>
        /// Follows From. The shown code does not say which token it marks.
        /// </summary>
        FromNext = 4,
        /// <summary>
        /// Denotes 'As'.
        /// </summary>
        As = 5,
        /// <summary>
        /// Denotes 'Inner'.
        /// </summary>
        Inner = 6,
        /// <summary>
        /// Denotes 'Left'.
        /// </summary>
        Left = 7,
        /// <summary>
        /// Denotes 'Right'.
        /// </summary>
        Right = 8,
        /// <summary>
        /// Denotes 'Full'.
        /// </summary>
        Full = 9,
        /// <summary>
        /// Denotes 'Outer'.
        /// </summary>
        Outer = 10,
        /// <summary>
        /// Denotes 'Join'.
        /// </summary>
        Join = 11,
        /// <summary>
        /// Denotes 'On'.
        /// </summary>
        On = 12,
        /// <summary>
        /// Denotes 'where'.
        /// </summary>
        Where = 13,
        /// <summary>
        /// Denotes 'Group By'.
        /// </summary>
        GroupBy = 14,
        /// <summary>
        /// Denotes 'having'.
        /// </summary>
        Having = 15,
        /// <summary>
        /// Denotes 'Order By'.
        /// </summary>
        OrderBy = 16,
        /// <summary>
        /// 'with', as in a common table expression that comes before a statement.
        /// </summary>
        With = 17,
        /// <summary>
        /// Denotes 'insert'.
        /// </summary>
        Insert = 18,
        /// <summary>
        /// Denotes 'values'.
        /// </summary>
        Values = 19,
        /// <summary>
        /// Denotes 'update'.
        /// </summary>
        Update = 20,
        /// <summary>
        /// Denotes 'set'.
        /// </summary>
        Set = 21,
        /// <summary>
        /// Denotes 'delete'.
        /// </summary>
        Delete = 22,
        /// <summary>
        /// Denotes 'create'.
        /// </summary>
        Create = 23,
        /// <summary>
        /// Denotes 'drop'.
        /// </summary>
        Drop = 24,
        /// <summary>
        /// Keywords 25 to 28 are alter, enable, disable and truncate. They have no comments of
        /// their own, and all four can change schema or data.
        /// </summary>
        Alter = 25,
        /// <summary>
        /// 'enable'.
        /// </summary>
        Enable = 26,
        /// <summary>
        /// 'disable'.
        /// </summary>
        Disable = 27,
        /// <summary>
        /// 'truncate'.
        /// </summary>
        Truncate = 28,
        /// <summary>
        /// Denotes 'table'.
        /// </summary>
        Table = 29,
        /// <summary>
        /// Denotes 'union'.
        /// </summary>
        Union = 30,
        /// <summary>
        /// Set operators 31 and 32 are except and intersect. They sit next to union (30).
        /// </summary>
        Except = 31,
        /// <summary>
        /// 'intersect'.
        /// </summary>
        Intersect = 32,
        /// <summary>
        /// Keywords 33 to 35 are merge, bulk and option.
        /// </summary>
        Merge = 33,
        /// <summary>
        /// 'bulk'.
        /// </summary>
        Bulk = 34,
        /// <summary>
        /// 'option'.
        /// </summary>
        Option = 35,
        /// <summary>
        /// Denotes 'output'.
        /// </summary>
        Output = 36,
        /// <summary>
        /// Keywords 37 to 42 are row-source and search keywords: openxml, tablesample, pivot,
        /// unpivot, freetext and using.
        /// </summary>
        OpenXml = 37,
        /// <summary>
        /// 'tablesample'.
        /// </summary>
        TableSample = 38,
        /// <summary>
        /// 'pivot'.
        /// </summary>
        Pivot = 39,
        /// <summary>
        /// 'unpivot'.
        /// </summary>
        Unpivot = 40,
        /// <summary>
        /// 'freetext'.
        /// </summary>
        FreeText = 41,
        /// <summary>
        /// 'using'.
        /// </summary>
        Using = 42,
        /// <summary>
        /// Denotes 'for update'.
        /// </summary>
        ForUpdate = 43,
        /// <summary>
        /// Keywords 44 to 46 are of, nowait and returning, which may follow for update.
        /// </summary>
        Of = 44,
        /// <summary>
        /// 'nowait'.
        /// </summary>
        NoWait = 45,
        /// <summary>
        /// 'returning'.
        /// </summary>
        Returning = 46,
        /// <summary>
        /// Punctuation tokens rather than words: opening bracket, closing bracket, then the
        /// statement-ending semicolon.
        /// </summary>
        BracketFrom = 47,
        /// <summary>
        /// Closing bracket. It pairs with BracketFrom.
        /// </summary>
        BracketTo = 48,
        /// <summary>
        /// Statement separator.
        /// </summary>
        Semicolon = 49,
    }
    /// <summary>
    /// Encodes types of a Sql statement.
    /// </summary>
    public enum SqlTemplateType
    {
        /// <summary>
        /// Default value, for a statement whose type could not be classified.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// A Select statement.
        /// </summary>
        Select = 1,
        /// <summary>
        /// An Insert statement.
        /// </summary>
        Insert = 2,
        /// <summary>
        /// An Update statement.
        /// </summary>
        Update = 3,
        /// <summary>
        /// A Delete statement.
        /// </summary>
        Delete = 4,
        /// <summary>
        /// A data definition language statement, such as create/alter/drop table.
        /// </summary>
        Ddl = 5,
    }
    /// <summary>
    /// Encodes types of the target data of a Sql statement.
    /// </summary>
    public enum SqlTemplateIoType
    {
        /// <summary>
        /// Default value, for a statement whose read/write nature could not be determined.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Read only.
        /// </summary>
        Read = 1,
        /// <summary>
        /// Write and maybe Read.
        /// </summary>
        Write = 2,
    }
}
