/*
 * Carries a table name, an OperateType and four lists of name/value fields, with fluent AddWhere,
 * AddFieldUpdate and SetFieldValue calls that return the same instance so calls can be chained.
 * FieldAlls holds the fields that SetFieldValue and GetFieldValue search by name, while
 * FieldWheres and FieldUpdates collect conditions and new values. No SQL text is built here.
 */
using System.Collections.Generic;
using System.Linq;

namespace Core
{
    public class ParamBase
    {
        public virtual string Table { get; set; }

        /// <summary>
        /// Reading FieldAlls after it was set to null gives a new empty list rather than null;
        /// FieldInserts below works the same way.
        /// </summary>
        public List<Field> FieldAlls {
            get {
                if (_fieldAlls == null) {
                    _fieldAlls = new List<Field>();
                }

                return _fieldAlls;
            }

            set { _fieldAlls = value; }
        }
        private List<Field> _fieldAlls = new List<Field>();

        public List<Field> FieldInserts {
            get {
                if (_fieldInserts == null) {
                    _fieldInserts = new List<Field>();
                }

                return _fieldInserts;
            }

            set { _fieldInserts = value; }
        }
        private List<Field> _fieldInserts = new List<Field>();

        public List<Field> FieldWheres {
            get { return _fieldWheres; }
            set { _fieldWheres = value; }
        }
        private List<Field> _fieldWheres = new List<Field>();

        public List<Field> FieldUpdates {
            get { return _fieldUpdates;}
            set { _fieldUpdates = value;}
        }
        private List<Field> _fieldUpdates = new List<Field>();
        public ParamBase AddFieldUpdate(string paramName, string value)
        {
            FieldUpdates.Add(new Field() { Name = paramName, Value = value });
            return this;
        }

        public ParamBase SetFieldValue(string name, string value)
        {
            // Only the first field whose name matches exactly is changed, and a field with that
            // name must already be in FieldAlls.
            Field field = FieldAlls.FirstOrDefault(x => x.Name == name);
            field.Value = value;
            return this;
        }

        public string GetFieldValue(string name)
        {
            // Reads the value of the first exact name match in FieldAlls, so the name must already
            // be present.
            Field field = FieldAlls.FirstOrDefault(x => x.Name == name);
            return field.Value;
        }

        public static ParamBase Instance()
        {
            return new ParamBase();
        }

        public ParamBase AddWhere(string paramName, string value)
        {
            _fieldWheres.Add(new Field { Name = paramName, Value = value });
            return this;
        }

        // 操作类型 select insert update delete
        public OperateType Operator
        {
            get; set;
        }
    }
}
