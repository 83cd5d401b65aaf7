/*
 * Keeps a local mailbox, keyed by email id, in step with the server. sendEmailReq asks for mail;
 * the reply merges each returned email into the list and clears the new-mail flag. A broadcast
 * handler sets that flag from the server and then requests mail again. sendRemoveEmailReq sends
 * ids for deletion, and its reply drops the matching local entries. Each handler dispatches its
 * notification with the raw response whether or not the result was SUCCESS, so listeners must
 * check the result themselves.
 */
using System.Collections.Generic;
using QFramework;
using com.melretra.yangyang.protobuf;
using System;
using com.melretra.server.yangyang.client;
namespace Sky.Privirex
{
    public class EmailManager : QSingleton<EmailManager>
    {
        const int emailRespType = 0;
        const int removeEmailRespType = 1;
        const int EmailBDCType = 2;
        public const string Notifi_EmailResp = "Notifi_EmailResp";
        public const string Notifi_EmailBDC = "Notifi_EmailBDC";
        public const string Notifi_RemoveEmailResp = "Notifi_RemoveEmailResp";

        /// <summary>
        /// Ordered by first arrival; updated emails keep their original position.
        /// </summary>
        List<Email> _emailList = new List<Email>();

        bool _newEmail = false;

        public bool newEmail { get { return _newEmail; } set { _newEmail = value; } }

        public List<Email> EmailList { get { return _emailList; } }

        /// <summary>
        /// Logs every email with its props for debugging and returns their ids in list order.
        /// </summary>
        private List<long> showEmail()
        {
            List<long> returnVal = new List<long>();
            Debuger.Log( "read email" );
            for (int i = 0; i < EmailList.Count; i++)
            {
                Debuger.Log( "email id = " + EmailList[i].id );
                Debuger.Log( "email isReceive = " + EmailList[i].isReceive );
                Debuger.Log( "email content = " + EmailList[i].content );
                returnVal.Add( EmailList[i].id );
                for (int j = 0; j < EmailList[i].prop.Count; j++)
                {
                    Debuger.Log( "email prop[" + j + "]: id [" + EmailList[i].prop[j].id + "] num [" + EmailList[i].prop[j].num + "]" );
                }
            }
            Debuger.Log( "read email end" );

            return returnVal;
        }

        public void sendEmailReq()
        {
            // The request carries no payload; the reply is routed to receiveEmailResp.
            NetWorkManager.GetInstance().SendMessage<EmailReq>( null, receiveEmailResp, true );
        }

        bool receiveEmailResp( System.Object resp )
        {
            NotifyProtocol notifyProtocol = resp as NotifyProtocol;

            if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
            {
                //append or update email
                for (int i = 0; i < notifyProtocol.EmailResp.email.Count; i++)
                {
                    // Matches on id alone, so an email the server sends again replaces the local
                    // copy instead of being added twice.
                    Email temp = _emailList.Find( c => { return c.id == notifyProtocol.EmailResp.email[i].id; } );

                    if (temp != null)
                    {
                        // Replacing in place keeps the email at the same index in EmailList.
                        _emailList[_emailList.IndexOf( temp )] = notifyProtocol.EmailResp.email[i];
                    }
                    else
                    {
                        _emailList.Add( notifyProtocol.EmailResp.email[i] );
                    }
                }

                // The flag is cleared only on a successful fetch, so a failed fetch leaves the
                // new-mail indicator on.
                newEmail = false;
            }

            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent( Notifi_EmailResp, resp );

            return true;
        }


        bool receiveEmailBDC( System.Object email )
        {
            NotifyProtocol notifyProtocol = email as NotifyProtocol;

            if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
            {
                // The server's value overwrites the flag, so a broadcast can also turn it off.
                newEmail = notifyProtocol.emailBDC.NewEmail;
            }
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent( Notifi_EmailBDC, email );
            // Listeners are notified before the follow-up fetch, so they see the flag change
            // before the list is updated.
            sendEmailReq();
            return true;
        }

        /// <summary>
        /// Takes one or more ids; passing none still sends a request with an empty id list.
        /// </summary>
        public void sendRemoveEmailReq( params long[] emailId )
        {
            RemoveEmailReq req = new RemoveEmailReq();
            req.id.AddRange( emailId );
            NetWorkManager.GetInstance().SendMessage<RemoveEmailReq>( req, receiveRemoveEmailResp, true );
        }

        bool receiveRemoveEmailResp( System.Object resp )
        {
            NotifyProtocol notifyProtocol = resp as NotifyProtocol;

            if (notifyProtocol.result == ProtocolConsts_Fields.SUCCESS)
            {
                //removed email
                for (int i = 0; i < notifyProtocol.removeEmailResp.id.Count; i++)
                {
                    // An id that is not in the local list makes Find return null, and List.Remove
                    // then removes nothing.
                    _emailList.Remove( _emailList.Find( c => { return c.id == notifyProtocol.removeEmailResp.id[i]; } ) );
                }
            }

            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent( Notifi_RemoveEmailResp, resp );

            return true;
        }
    }
}
