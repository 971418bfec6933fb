using System.Collections.Generic;
using System.Xml.Serialization;

namespace Web
{
    /// <summary>
    /// The SQL setting of a screen, read from inline XML or ~/SqlSettings/*.xml: what a query selects, where it
    /// searches and how it sorts, and which posted fields an insert, update or delete takes.
    /// </summary>
    public class SqlSetting
    {
        private string _table;
        private SqlWhere _whereUpdate, _whereDelete;

        [XmlAttribute]
        public string DefaultSortName { get; set; }

        [XmlAttribute]
        public string DefaultSortOrder { get; set; }

        public string Select { get; set; }

        public string From { get; set; }

        public string Table
        {
            get { return _table; }
            set { _table = value == null ? null : value.Trim(); }
        }

        public SqlWhere Where { get; set; } = new SqlWhere();

        /// <summary>The Where, when the setting names none of its own.</summary>
        public SqlWhere WhereUpdate
        {
            get { return _whereUpdate ?? Where; }
            set { _whereUpdate = value; }
        }

        /// <summary>The Where, when the setting names none of its own.</summary>
        public SqlWhere WhereDelete
        {
            get { return _whereDelete ?? Where; }
            set { _whereDelete = value; }
        }

        [XmlArrayItem("Field")]
        public List<Field> FieldInserts { get; set; }

        [XmlArrayItem("Field")]
        public List<Field> FieldUpdates { get; set; }

        public List<SqlSetting> Children { get; set; } = new List<SqlSetting>();

        [XmlArrayItem("Item")]
        public List<Dependency> Dependency { get; set; }

        public string JsonName { get; set; }
    }

    public class SqlWhere
    {
        [XmlArrayItem("Field")]
        public List<Field> Fields { get; set; } = new List<Field>();
    }

    public class Field
    {
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>How a search compares: equal or like.</summary>
        [XmlAttribute]
        public string Cp { get; set; }

        [XmlAttribute]
        public bool IsIgnore { get; set; }
    }

    /// <summary>A detail field (Name) that takes the master's field DependencyName; Value is filled on save.</summary>
    public class Dependency
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string DependencyName { get; set; }

        [XmlAttribute]
        public string Value { get; set; }
    }
}
