/*
 * Base data object holding one description, shown in a memo field.
 */
using System;
using NConstruct.Server.Common.Attributes;
using NConstruct.Server.Data.Core.DTO;

namespace DallaNex.Server.Data.DallaNex.DTO
{
	public class DbFix : GenericBaseDTO
	{
		/// <summary>
		/// Protected, so only subclasses create it; they pass the type on to the base.
		/// </summary>
		protected DbFix(Type type) : base(type)
		{
		}

		protected string _Description;

		[Visible(), Sort(1), UseMemoField()]
		public string Description
		{
			get { return _Description; }
			set { _Description = value; }
		}
	}
}
