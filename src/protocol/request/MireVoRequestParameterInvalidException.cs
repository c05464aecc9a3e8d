/*
 * Reports one invalid request parameter. It carries the request object, the parameter value, the
 * attributes describing both, and a description that is also passed to the base Exception as its
 * Message.
 */
using System;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request
{
    public class MireVoRequestParameterInvalidException : Exception
    {
        /// <summary>
        /// All five properties are set only in the constructor, through private setters.
        /// </summary>
        public object Request { get; private set; }
        public MireVoRequestAttribute RequestInfomation { get; private set; }
        public MireVoRequestParameterAttribute ParameterInformation { get; private set; }
        public string Description { get; private set; }
        public object Parameter { get; private set; }

        public MireVoRequestParameterInvalidException(object request, object parameter,
            MireVoRequestAttribute requestInformation, MireVoRequestParameterAttribute parameterInformation,
            string description = "", Exception innerException = null)
            : base(description, innerException)
        {
            this.Request = request;
            this.Parameter = parameter;
            this.RequestInfomation = requestInformation;
            this.ParameterInformation = parameterInformation;
            this.Description = description;
        }

    }
}
