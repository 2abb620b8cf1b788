#:project ../src
// Needs eight or more arguments; the eighth onward form one array.
new SentMailR.Sendmail().CreateMessageWithAttachment(args[0], args[7..], args[1], args[2], args[3], args[4], args[5], args[6], out var wrongmsg);
// An empty out message counts as success.
Console.WriteLine(wrongmsg == "" ? "sent" : wrongmsg);
