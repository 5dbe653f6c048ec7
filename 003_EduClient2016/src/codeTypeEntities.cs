/*
 * Attribute-mapped LINQ to SQL row classes: each [Table] class binds to the named table, and each
 * [Column] property binds to the column of its own name, since no Column attribute gives a Name.
 * Every class keys its rows on a Guid rowID, and each string column marked NOT NULL also carries
 * CanBeNull = false. No association links the classes; excelRowHead and
 * excelTemplateBusinessRelation share only the templateNo column by value.
 */
using System;
using System.Data.Linq.Mapping;

namespace EduClient2016
{
    /// <summary>
    /// Rows of the code tables and template tables that the data context maps and the pickers
    /// show; only the columns the program reads.
    /// </summary>
    [Table(Name = "dbo.codeSchoolType")]
    public class codeSchoolType
    {
        /// <summary>
        /// Without IsDbGenerated, LINQ to SQL sends rowID exactly as set, so a new row must be
        /// given its own Guid before insert; left alone it stays Guid.Empty.
        /// </summary>
        [Column(DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid rowID { get; set; }
        /// <summary>
        /// Int NOT NULL maps to a plain int, so a freshly created row holds 0 here until it is set.
        /// </summary>
        [Column(DbType = "Int NOT NULL")]
        public int sequenceID { get; set; }
        /// <summary>
        /// These strings are NOT NULL columns, so inserting or updating a row with null in any of
        /// them fails in the database.
        /// </summary>
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string schoolTypeNo { get; set; }
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string schoolType { get; set; }
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string schoolTypeGroup { get; set; }
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string schoolAttrib { get; set; }
    }

    [Table(Name = "dbo.codeStudentSourceType")]
    public class codeStudentSourceType
    {
        /// <summary>
        /// The same key rule holds here: the caller supplies the Guid for a new row.
        /// </summary>
        [Column(DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid rowID { get; set; }
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string studentSourceTypeNo { get; set; }
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string studentSourceType { get; set; }
    }

    [Table(Name = "dbo.codeTeachType")]
    public class codeTeachType
    {
        [Column(DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid rowID { get; set; }
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string teachTypeNo { get; set; }
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string teachType { get; set; }
    }

    [Table(Name = "dbo.codeUniversityType")]
    public class codeUniversityType
    {
        [Column(DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid rowID { get; set; }
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string universityTypeNo { get; set; }
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string universityType { get; set; }
    }

    /// <summary>
    /// The row heads of a template: one row a DID, headType 数据 for the rows that take data,
    /// A the row number and B to E the head texts.
    /// </summary>
    [Table(Name = "dbo.excelRowHead")]
    public class excelRowHead
    {
        [Column(DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid rowID { get; set; }
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string templateNo { get; set; }
        [Column(DbType = "Int NOT NULL")]
        public int DID { get; set; }
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string headType { get; set; }
        /// <summary>
        /// A is an int and cannot be null, while B to E lack CanBeNull = false, so they may come
        /// back null and must be checked before use.
        /// </summary>
        [Column(DbType = "Int NOT NULL")]
        public int A { get; set; }
        [Column(DbType = "NVarChar(200)")]
        public string B { get; set; }
        [Column(DbType = "NVarChar(200)")]
        public string C { get; set; }
        [Column(DbType = "NVarChar(200)")]
        public string D { get; set; }
        [Column(DbType = "NVarChar(200)")]
        public string E { get; set; }
    }

    /// <summary>
    /// Which templates a business type fills: -1 in a flag column, or an empty ownerTypeNo,
    /// matches every school.
    /// </summary>
    [Table(Name = "dbo.excelTemplateBusinessRelation")]
    public class excelTemplateBusinessRelation
    {
        [Column(DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid rowID { get; set; }
        [Column(DbType = "Int NOT NULL")]
        public int recordYear { get; set; }
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string templateNo { get; set; }
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string businessTypeNo { get; set; }
        [Column(DbType = "Int NOT NULL")]
        public int businessLevel { get; set; }
        /// <summary>
        /// ownerTypeNo is NOT NULL, so the empty value named in the summary is the empty string,
        /// never null.
        /// </summary>
        [Column(DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string ownerTypeNo { get; set; }
        /// <summary>
        /// The four flag columns are plain ints; only -1 is given a meaning above, as matching
        /// every school.
        /// </summary>
        [Column(DbType = "Int NOT NULL")]
        public int isNation { get; set; }
        [Column(DbType = "Int NOT NULL")]
        public int isLastYearCancel { get; set; }
        [Column(DbType = "Int NOT NULL")]
        public int isExistsDoubleLanguage { get; set; }
        [Column(DbType = "Int NOT NULL")]
        public int isNetSchool { get; set; }
    }
}
