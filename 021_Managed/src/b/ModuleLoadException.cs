/*
 * Exception types for a C++ module failing to load. ModuleLoadExceptionHandlerException also
 * carries a nested exception raised while the primary one was being handled. That nested exception
 * survives serialization through GetObjectData and the serialization constructor, and ToString
 * prints both exceptions in labelled sections.
 */
using System;
using System.Runtime.Serialization;

namespace b
{
	[Serializable]
	internal class ModuleLoadException : Exception
	{
		/// <summary>
		/// Message text meant to precede a nested-exception report.
		/// </summary>
		public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

		protected ModuleLoadException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public ModuleLoadException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public ModuleLoadException(string message)
			: base(message)
		{
		}
	}

	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		/// <summary>
		/// Placeholders: 0 is the exception type, 1 the message, 2 the primary inner exception
		/// text, 3 the nested exception text.
		/// </summary>
		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

		private Exception _nestedException;

		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Reads the value GetObjectData stored under the same "NestedException" key; the two
			// keys must stay equal.
			this.NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
		}

		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			this.NestedException = nestedException;
		}

		public Exception NestedException
		{
			get
			{
				return _nestedException;
			}
			set
			{
				_nestedException = value;
			}
		}

		public override string ToString()
		{
			// Missing inner or nested exceptions become empty text, so both sections are still
			// printed, just empty.
			string innerText = InnerException != null ? InnerException.ToString() : String.Empty;
			string nestedText = NestedException != null ? NestedException.ToString() : String.Empty;

			object[] args = new object[4];
			args[0] = GetType();
			args[1] = Message != null ? Message : String.Empty;
			args[2] = innerText ?? String.Empty;
			args[3] = nestedText ?? String.Empty;
			return String.Format(formatString, args);
		}

		[System.Security.SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// Added after the base fields so the serialization constructor finds it next to them.
			info.AddValue("NestedException", NestedException, typeof(System.Exception));
		}
	}
}
