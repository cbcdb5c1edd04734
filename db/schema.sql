-- tables of the student area
create table users (
    user_id int auto_increment primary key,
    first_name varchar(50) not null,
    last_name varchar(50) not null,
    email varchar(100) not null unique,
    password char(32) not null, -- upper-case MD5 hex
    qualification varchar(50) not null,
    country varchar(50) not null,
    profile_image varchar(200) not null,
    user_type varchar(20) not null -- Student, Faculty or Administrator
);

create table subjects (
    subject_id int auto_increment primary key,
    subject_name varchar(100) not null,
    subject_info text not null
);

create table real_exams (
    id int auto_increment primary key,
    fk_subject_id int not null references subjects (subject_id),
    exam_title varchar(100) not null,
    exam_date_time datetime not null,
    exam_expire_date_time datetime not null,
    exam_total_time time not null,
    link_id varchar(50) not null
);

create table real_exam_results (
    id int auto_increment primary key,
    fk_user_id int not null references users (user_id),
    fk_subject_id int not null references subjects (subject_id),
    fk_exam_id int not null references real_exams (id),
    total_question int not null,
    total_question_attempt int not null,
    total_question_not_attempt int not null,
    total_correct_answer_number int not null,
    total_incorrect_answer_number int not null,
    total_correct_answer_marks int not null,
    total_incorrect_answer_marks int not null,
    total_marks int not null,
    total_obtain_marks int not null
);
