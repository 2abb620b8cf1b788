/*
 * Sends one email over SMTP with SSL on port 25, using the given login and attaching each path in
 * the file array. Errors are returned as the exception message in an out string, not thrown.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace SentMailR  {


	public class Sendmail  
	{
		/// <summary>
		/// Kept across calls, and after the loop it holds only the last attachment added.
		/// </summary>
		private Attachment data;
		public void CreateMessageWithAttachment(string server,string[] fujian,string name,string password,string fromwho,string towho,string cpation, string details,out string wrongmsg) 
		{
			try
			{ 
				//创建一个 MailMessage 对象
				using System.Net.Mail.MailMessage message = new System.Net.Mail.MailMessage(fromwho,towho, cpation , details);
				for(int i=0;i<fujian.Length;i++)
				{
					//从指定的路径创建一个附件。
					data = new System.Net.Mail.Attachment(fujian[i],"application/octet-stream");
					
					//将数据附件附加到电子邮件。
					message.Attachments.Add(data);
					
				}
				// Get a Smtpclient object with valid SMTP server. 
				using System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient(server,25);
				 
				client.EnableSsl = true;
				client.Credentials = new NetworkCredential(name, password); 
				 
				// Send the message.
				client.Send(message);
				 
				//清除该邮件消息使用的资源。
				if (data != null)
				{
					data.Dispose(); 
				}
				// An empty string tells the caller the send succeeded.
				wrongmsg = "";  
				 
			}
			catch(Exception ex)
			{
				// Any failure lands here, including a null file array, so the caller must check
				// for non-empty text.
				wrongmsg = ex.Message;  
			}
		}
	}
}
