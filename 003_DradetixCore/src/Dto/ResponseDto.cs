/*
 * Response envelope with error, message, payload and exception. The untyped form carries data as
 * object and the generic form as T. ResponseDtoExtensions reads error and exception to decide
 * validity and to build messages.
 */
using System;
namespace Dradetix.Core.Dto
{
    public class ResponseDto
    {
        public ResponseDto() { }
        /// <summary>
        /// Sets only exception, so error, message and data stay at their defaults.
        /// </summary>
        public ResponseDto(Exception ex) => this.exception = ex;
        public string error { get; set; }
        public string message { get; set; }
        public object data { get; set; }
        public Exception exception { get; set; }
    }

    public class ResponseDto<T>
    {
        public ResponseDto() { }

        public ResponseDto(Exception ex) => this.exception = ex;

        public string error { get; set; }
        public string message { get; set; }
        public Exception exception { get; set; }
        public T data { get; set; }
    }
}
